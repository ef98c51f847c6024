// Part of the Unity player stand-in: the "ExtraScreen" scene and the extras' dialog prefabs, written
// as code (scenes and prefabs are engine assets). The screen turns between sections (concept art,
// jukebox, bonus, story texts, horoscope, quiz); each section is a page with its own page list.
// Each button has a sprite, a BoxCollider2D and its own place, so that the pointer can hit it; the
// dialogs are modal windows on the GameModals layer, above the screen, their buttons above their background.
// Art is blank; the files the buttons save or install are under StreamingAssets/ExtraScreen.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    public static class ExtraScreen
    {
        public const string Scene = "ExtraScreen";
        public const string SandboxedScene = FeatureScenes.ImageHO;
        public static readonly string[] Tracks = { "music_01", "music_02", "music_03" };

        public static void Register()
        {
            UnityHost.RegisterScene(Scene, BuildScene);
            UnityHost.RegisterPrefab("NamedPrefabs/StrategyGuideDialog", BuildStrategyGuideDialog);
            UnityHost.RegisterPrefab("NamedPrefabs/MoreInfoDialog", BuildMoreInfoDialog);
            UnityHost.RegisterPrefab("NamedPrefabs/MoreGamesDialog", BuildMoreGamesDialog);
            UnityHost.RegisterPrefab("NamedPrefabs/CreditsDialog", BuildCreditsDialog);
        }

        /// <summary>The clips of the Game scene's MusicPlayer (blank, one minute each).</summary>
        public static AudioClip[] MusicTracks()
        {
            return Tracks.Select(name => AudioClip.Create(name, 60 * 44100, 2, 44100, false)).ToArray();
        }

        public static void BuildScene()
        {
            var root = Object(Scene);
            Add<Playfield>(root, "saveLastLoadedLevel", false);
            Add<MusicControl>(Object("MusicControl", root.transform),
                "whatToDo", MusicControl.WhatToDo.SetPlaylist, "changeTrackImmediate", true, "playlist", Tracks);
            var templates = Object("Templates", root.transform, false);
            var sections = Object("Sections", root.transform);
            var sectionPages = new[]
            {
                ConceptArt(templates.transform), Jukebox(templates.transform), Bonus(templates.transform),
                Texts(templates.transform), Horoscope(templates.transform), Quiz(templates.transform),
            };
            var list = Add<PageList>(sections, "saveKey", "ExtraScreen.Section");
            Add<PrefabsPageBuilder>(sections, "pages", sectionPages);
            for (int i = 0; i < sectionPages.Length; i++)
                Add<ExtraScreenPageButton>(ButtonObject("Tab" + sectionPages[i].name, root.transform, -7.5f + 2.5f * i, 4.5f),
                    "pageList", list, "pageNumber", i, "obeyContentSaveBlock", i == 2, "saveDisabledMessageKey", "EXTRA_NOT_ALLOWED");
            Add<MoreInfoButton>(ButtonObject("MoreInfoButton", root.transform, 8, 3));
            Add<MoreGamesButton>(ButtonObject("MoreGamesButton", root.transform, 6.5f, 3));
        }

        // A button on the screen (layer Default) or on a dialog above it (layer GameModals).
        static GameObject ButtonObject(string name, Transform parent, float x, float y, string pressMessage = "", string layer = "Default")
        {
            var go = Menus.ButtonObject(parent.gameObject, name, new Vector3(x, y), layer, layer == Menus.DialogLayer ? 1 : 0);
            Set(go.GetComponent<Button>(), "pressMessage", pressMessage);
            return go;
        }

        // A line of world-space UI text: a hundredth of a unit a point, 40 points high.
        static Text TextLink(GameObject link)
        {
            var text = TextObject("Text", link.transform);
            text.transform.localScale = new Vector3(0.01f, 0.01f, 1);
            text.rectTransform.sizeDelta = new Vector2(400, 40);
            return text;
        }

        static Text TextObject(string name, Transform parent)
        {
            return Object(name, parent).AddComponent<Text>();
        }

        static Page PageObject(string name, Transform parent)
        {
            return Add<Page>(Object(name, parent));
        }

        /// <summary>A page list on its own object with previous/next buttons and an "n/N" counter
        /// wired to its OnChangePage, as the scene file wires them.</summary>
        static PageList Pager(Transform parent, string saveKey, string layer = "Default")
        {
            var list = Add<PageList>(Object("Pages", parent), "saveKey", saveKey);
            list.OnChangePage.AddListener(Add<ExtraScreenPageButton>(ButtonObject("Previous", parent, -3, -2.5f, "", layer),
                "pageList", list, "pageNumber", -1, "isRelative", true).UpdateState);
            list.OnChangePage.AddListener(Add<ExtraScreenPageButton>(ButtonObject("Next", parent, 3, -2.5f, "", layer),
                "pageList", list, "pageNumber", 1, "isRelative", true).UpdateState);
            list.OnChangePage.AddListener(Add<PageCounter>(Object("Counter", parent),
                "textCounter", TextObject("Text", parent)).UpdateState);
            return list;
        }

        static Page ConceptArt(Transform templates)
        {
            var section = PageObject("ConceptArt", templates);
            var list = Pager(section.transform, "ExtraScreen.ConceptArt");
            var art = PageObject("ArtPage", Object("Templates", section.transform, false).transform);
            var image = Object("Image", art.transform);
            image.AddComponent<SpriteRenderer>();
            Add<TemplatePageImage>(image, "streamingImageTemplate", "ExtraScreen/ConceptArt/concept_art_{0:00}.png");
            Add<TemplatePageBuilder>(list.gameObject, "pageTemplate", art, "pageNumber", 3);
            Add<ExtraScreenSaveFileButton>(ButtonObject("Save", section.transform, -7, 0),
                "pageList", list, "confirmMessageKey", "EXTRA_SAVE_CONCEPT_ART", "obeyContentSaveBlock", true,
                "saveDisabledMessageKey", "EXTRA_NOT_ALLOWED",
                "streamingAssetPathTemplate", "ExtraScreen/ConceptArt/concept_art_{0:00}.png", "saveFileTemplate", "concept_art_{0:00}.png");
            Add<ExtraScreenSetWallpaperButton>(ButtonObject("Wallpaper", section.transform, -7, -1),
                "pageList", list, "confirmMessageKey", "EXTRA_SET_WALLPAPER", "obeyContentSaveBlock", true,
                "saveDisabledMessageKey", "EXTRA_NOT_ALLOWED",
                "streamingAssetPath1Template", "ExtraScreen/Wallpapers/wallpaper_{0:00}_4x3.png",
                "streamingAssetPath2Template", "ExtraScreen/Wallpapers/wallpaper_{0:00}_8x5.png");
            return section;
        }

        static Page Jukebox(Transform templates)
        {
            var section = PageObject("Jukebox", templates);
            var jukebox = Object("Player", section.transform);
            var indicator = Object("PlayingIndicator", jukebox.transform);
            indicator.AddComponent<SpriteRenderer>();
            Add<SpriteAnimator>(indicator, "frames", new[] { Blank(), Blank() });
            var playing = Add<MusicTrackPlayingIndicator>(indicator);
            var trackButtons = Tracks.Select((track, i) => Add<ExtraScreenMusicTrackButton>(ButtonObject("Track_" + track, jukebox.transform, -2 + 2 * i, 1),
                "trackName", track)).ToArray();
            var player = Add<ExtraScreenMusicPlayer>(jukebox, "playingIndicator", playing, "musicTrackButtons", trackButtons);
            foreach (var button in trackButtons) Set(button, "extraScreenMusicPlayer", player);
            ButtonObject("Left", jukebox.transform, -5, -1, "OnPressButtonLeft");
            ButtonObject("Right", jukebox.transform, 5, -1, "OnPressButtonRight");
            var playStop = Object("PlayStop", jukebox.transform);
            Add<MusicTrackPlayStopControl>(playStop, "player", player,
                "playButton", ButtonObject("Play", playStop.transform, 0, -1, "OnPlayButtonPress").GetComponent<Button>(),
                "stopButton", ButtonObject("Stop", playStop.transform, 0, -1, "OnStopButtonPress").GetComponent<Button>());
            Add<ExtraScreenMusicProgressBar>(Object("ProgressBar", jukebox.transform));
            Add<ExtraScreenSaveMusicButton>(ButtonObject("SaveMusic", section.transform, -7, 0),
                "extraScreenMusicPlayer", player, "confirmMessageKey", "EXTRA_SAVE_MUSIC", "obeyContentSaveBlock", true,
                "saveDisabledMessageKey", "EXTRA_NOT_ALLOWED",
                "streamingAssetPathTemplate", "ExtraScreen/Music/music_{0:00}.wav", "saveFileTemplate", "music_{0:00}.wav");
            return section;
        }

        static Sprite Blank()
        {
            return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
        }

        // Bonus: a screensaver, replays of the extra story's HO and a bonus video, each page locked until
        // its event (the HO played, the story's end); the holder button runs the holder element of the page shown.
        static Page Bonus(Transform templates)
        {
            var section = PageObject("Bonus", templates);
            var list = Pager(section.transform, string.Empty);
            var pageTemplates = Object("Templates", section.transform, false).transform;
            var builder = Add<TemplateCompletedEventPageBuilder>(list.gameObject,
                "pageTemplate", PageObject("BonusPage", pageTemplates), "blockedPageTemplate", PageObject("LockedPage", pageTemplates),
                "pageNumber", 2, "eventIDs", new[] { "01j2_find_rings", "Extra_story_final_event" });
            Add<ExtraScreenSetScreensaverButton>(ButtonObject("Screensaver", section.transform, -7, 0),
                "pageList", list, "confirmMessageKey", "EXTRA_SET_SCREENSAVER", "obeyContentSaveBlock", true,
                "saveDisabledMessageKey", "EXTRA_NOT_ALLOWED", "streamingAssetPathTemplate", "ExtraScreen/Screensaver/screensaver_{0:00}.scr");
            var holder = Object("ReplayHolder", section.transform);
            Add<ExtraScreenStartSandboxedSceneHolderElement>(holder,
                "requiredPageID", 1, "levelName", SandboxedScene, "completedEvents", new[] { "00_open_link_ho" });
            Add<ExtraScreenPlayVideoHolderElement>(holder, "requiredPageID", 2, "videoPath", Screens.IntroVideo);
            Add<ExtraScreenExecuteHolderButton>(ButtonObject("Replay", section.transform, -7, -1),
                "extraScreenStartHolder", holder, "pageList", list, "eventPageBuilder", builder);
            Add<ExtraScreenStartSingleSandboxedSceneButton>(ButtonObject("ReplaySingle", section.transform, -7, 1),
                "unblockerEventID", "01j2_find_rings", "blockedMessageStringKey", "EXTRA_LOCKED",
                "extraScreenStartSandboxedSceneHolder", holder);
            return section;
        }

        static Page Texts(Transform templates)
        {
            var section = PageObject("Texts", templates);
            var list = Pager(section.transform, string.Empty);
            var page = PageObject("TextPage", Object("Templates", section.transform, false).transform);
            TextObject("Text", page.transform);
            Add<TextPageBuilder>(list.gameObject, "pageTemplate", page, "pages", new[] { "EXTRA_STORY_01", "EXTRA_STORY_02" });
            return section;
        }

        static Page Horoscope(Transform templates)
        {
            var section = PageObject("Horoscope", templates);
            var list = Pager(section.transform, string.Empty);
            var pageTemplates = Object("Templates", section.transform, false).transform;
            var result = PageObject("ResultPage", pageTemplates);
            Add<TemplatePageText>(TextObject("Text", result.transform).gameObject, "textKeyTemplate", "EXTRA_HOROSCOPE_{0:00}", "additionalValue", 0);
            Add<ExtraScreenHoroscopePageBuilder>(list.gameObject, "unblockerEventID", "Extra_story_final_event",
                "introPageTemplate", PageObject("IntroPage", pageTemplates), "blockedPageTemplate", PageObject("LockedPage", pageTemplates),
                "resultPageTemplate", result);
            Add<ExtraScreenSaveFixedFileButton>(ButtonObject("SaveChart", section.transform, -7, 0),
                "confirmMessageKey", "EXTRA_SAVE_CHART", "obeyContentSaveBlock", true, "saveDisabledMessageKey", "EXTRA_NOT_ALLOWED",
                "streamingAssetPath", "ExtraScreen/Horoscope.png", "saveFileName", "Horoscope.png");
            return section;
        }

        static Page Quiz(Transform templates)
        {
            var section = PageObject("Quiz", templates);
            var list = Pager(section.transform, string.Empty);
            var pageTemplates = Object("Templates", section.transform, false).transform;
            var questionPage = PageObject("QuestionPage", pageTemplates);
            Add<QuizQuestionPage>(questionPage.gameObject, "quizQuestion", TextObject("Question", questionPage.transform),
                "quizOptions", new[] { QuizOption(questionPage.transform, 0), QuizOption(questionPage.transform, 1) });
            var questions = Object("Questions", list.transform);
            for (int i = 1; i <= 2; i++)
                Set(questions.AddComponent<QuizQuestion>(), "pageTemplate", questionPage, "questionStringKey", "EXTRA_QUIZ_Q" + i,
                    "optionsStringKeys", new[] { "EXTRA_QUIZ_Q" + i + "_A", "EXTRA_QUIZ_Q" + i + "_B" }, "optionsValues", new[] { "FIRE", "WATER" });
            var result = PageObject("ResultPage", pageTemplates);
            Add<QuizResultPage>(result.gameObject, "resultText", TextObject("Text", result.transform), "resultKeyTemplate", "EXTRA_QUIZ_RESULT_{0}");
            Add<QuizManager>(list.gameObject, "introPageTemplate", PageObject("IntroPage", pageTemplates),
                "blockedPageTemplate", PageObject("LockedPage", pageTemplates), "questionHolder", questions, "resultPageTemplate", result);
            return section;
        }

        // An answer: a button whose press calls the page's SelectOption with its index.
        static Text QuizOption(Transform page, int index)
        {
            var option = ButtonObject("Option" + (index + 1), page, -2 + 4 * index, 0);
            Add<QuizOptionCall>(option, "index", index);
            return option.AddComponent<Text>();
        }

        static void BuildStrategyGuideDialog(GameObject root)
        {
            Menus.Modal(root, 0);
            var pageTemplates = Object("Templates", root.transform, false).transform;
            var toc = PageObject("TocPage", pageTemplates);
            var links = Enumerable.Range(1, 4).Select(i =>
            {
                var link = Object("Link" + i, toc.transform);
                link.transform.localPosition = new Vector3(0, 3 - i);
                link.AddComponent<SpriteRenderer>().sortingLayerName = Menus.DialogLayer;
                link.AddComponent<BoxCollider2D>();
                var text = TextLink(link);
                Add<ChangeTextColorButton>(link, "textField", text);
                Add<PageButton>(link);
                return Add<StrategyGuideTocLink>(link, "linkText", text);
            }).ToArray();
            Add<StrategyGuideTocPage>(toc.gameObject, "textLinks", links);
            var page = PageObject("Page", pageTemplates);
            var images = Enumerable.Range(0, 2).Select(i =>
            {
                var image = Object("Image" + i, page.transform, false);
                image.AddComponent<SpriteRenderer>();
                image.AddComponent<BoxCollider2D>();
                return Add<StrategyGuideImage>(image);
            }).ToArray();
            Add<StrategyGuidePage>(page.gameObject, "UIHeader", TextObject("Header", page.transform), "UIText", TextObject("Text", page.transform),
                "images", images, "imagesAnchorList", Enumerable.Range(0, 3).Select(i => Add<AnchorList>(Object("Anchors" + i, page.transform))).ToArray());
            var list = Pager(root.transform, string.Empty, Menus.DialogLayer);
            Add<StrategyGuidePageBuilder>(list.gameObject, "tocPageTemplate", toc, "pageTemplate", page);
            ButtonObject("Close", root.transform, 6, 4, "Close", Menus.DialogLayer);
            Add<StrategyGuideDialog>(root);
        }

        static void BuildMoreInfoDialog(GameObject root)
        {
            Menus.Modal(root, 0);
            Add<MoreInfoDialog>(root,
                "forumButton", ButtonObject("Forum", root.transform, -3, 0, "", Menus.DialogLayer).GetComponent<Button>(),
                "strategyGuideButton", ButtonObject("StrategyGuide", root.transform, -1, 0, "", Menus.DialogLayer).GetComponent<Button>(),
                "creditsButton", ButtonObject("Credits", root.transform, 1, 0, "", Menus.DialogLayer).GetComponent<Button>(),
                "closeButton", ButtonObject("Close", root.transform, 3, 0, "", Menus.DialogLayer).GetComponent<Button>());
        }

        static void BuildMoreGamesDialog(GameObject root)
        {
            Menus.Modal(root, 0);
            var page = PageObject("Page", Object("Templates", root.transform, false).transform);
            var image = ButtonObject("Image", page.transform, 0, 1, "", Menus.DialogLayer);
            Add<MoreGamesPage>(page.gameObject, "images", new[] { Add<MoreGamesImage>(image) });
            var list = Add<PageList>(Object("Pages", root.transform));
            Add<MoreGamesPageBuilder>(list.gameObject, "pageTemplate", page);
            for (int i = 0; i < 2; i++)
            {
                var bookmark = Object("Bookmark" + (i + 1), root.transform);
                bookmark.transform.localPosition = new Vector3(-1 + 2 * i, -3);
                bookmark.AddComponent<SpriteRenderer>().sortingLayerName = Menus.DialogLayer;
                bookmark.AddComponent<BoxCollider2D>();
                Add<ChangeTextColorButton>(bookmark, "textField", TextLink(bookmark));
                list.OnChangePage.AddListener(Add<MoreGamesBookmarkButton>(bookmark, "pageList", list, "pageNumber", i,
                    "idleFontSize", 20, "currentPageFontSize", 26).UpdateState);
            }
            ButtonObject("Close", root.transform, 6, 4, "Close", Menus.DialogLayer);
            Add<MoreGamesDialog>(root);
        }

        static void BuildCreditsDialog(GameObject root)
        {
            Menus.Modal(root, 0);
            var templates = Object("Templates", root.transform, false).transform;
            var header = Object("Header", templates);
            Add<CreditsLine>(header, "textField", TextObject("Text", header.transform), "requestString", true, "distanceAfter", new Vector3(0, -1, 0));
            var person = Object("Person", templates);
            Add<CreditsLine>(person, "textField", TextObject("Text", person.transform), "distanceAfter", new Vector3(0, -0.5f, 0));
            var credits = Add<Credits>(Object("Credits", root.transform),
                "sections", new[] { Line("CREDITS_DEVELOPMENT", 1), Line("CREDITS_THANKS", 2) },
                "persons", new[] { Line("Programming", 1), Line("Art", 1), Line("Our players", 2) },
                "defaultSectionHeaderTemplate", header.GetComponent<CreditsLine>(), "defaultPersonNameTemplate", person.GetComponent<CreditsLine>());
            Add<CreditsScroller>(root, "creditsBuilder", credits, "startPosition", new Vector3(0, -5, 0),
                "restartPosition", new Vector3(0, -5, 0), "restartAdditionalLength", 10f, "speed", new Vector3(0, 1, 0));
            Add<CreditsDialog>(root, "okButton", ButtonObject("OK", root.transform, 0, -4, "", Menus.DialogLayer).GetComponent<Button>());
        }

        static Credits.CreditsLineInfo Line(string text, int sectionID)
        {
            return new Credits.CreditsLineInfo { text = text, sectionID = sectionID };
        }
    }

    /// <summary>The persistent call that a quiz answer's control holds in the prefab (the page's
    /// SelectOption with the answer's index), made when the answer's Button is pressed.</summary>
    public class QuizOptionCall : MonoBehaviour
    {
        [SerializeField] int index;

        void OnPress()
        {
            GetComponentInParent<QuizQuestionPage>().SelectOption(index);
        }
    }
}
