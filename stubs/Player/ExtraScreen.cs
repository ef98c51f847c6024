// Part of the Unity player stand-in: the "ExtraScreen" scene and the extras' dialog prefabs, written
// as code (scenes and prefabs are engine assets). The screen turns between sections (concept art,
// jukebox, bonus, story texts, horoscope, quiz); each section is a page with its own page list.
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
        public const string SandboxedScene = "05_elements_mg";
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
                Add<ExtraScreenPageButton>(ButtonObject("Tab" + sectionPages[i].name, root.transform),
                    "pageList", list, "pageNumber", i, "obeyContentSaveBlock", i == 2, "saveDisabledMessageKey", "EXTRA_NOT_ALLOWED");
        }

        static GameObject ButtonObject(string name, Transform parent, string pressMessage = "")
        {
            var go = Object(name, parent);
            go.AddComponent<BoxCollider2D>();
            Add<Button>(go, "pressMessage", pressMessage);
            return go;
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
        static PageList Pager(Transform parent, string saveKey)
        {
            var list = Add<PageList>(Object("Pages", parent), "saveKey", saveKey);
            list.OnChangePage.AddListener(Add<ExtraScreenPageButton>(ButtonObject("Previous", parent),
                "pageList", list, "pageNumber", -1, "isRelative", true).UpdateState);
            list.OnChangePage.AddListener(Add<ExtraScreenPageButton>(ButtonObject("Next", parent),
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
            Add<ExtraScreenSaveFileButton>(ButtonObject("Save", section.transform),
                "pageList", list, "confirmMessageKey", "EXTRA_SAVE_CONCEPT_ART", "obeyContentSaveBlock", true,
                "saveDisabledMessageKey", "EXTRA_NOT_ALLOWED",
                "streamingAssetPathTemplate", "ExtraScreen/ConceptArt/concept_art_{0:00}.png", "saveFileTemplate", "concept_art_{0:00}.png");
            Add<ExtraScreenSetWallpaperButton>(ButtonObject("Wallpaper", section.transform),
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
            var trackButtons = Tracks.Select(track => Add<ExtraScreenMusicTrackButton>(ButtonObject("Track_" + track, jukebox.transform),
                "trackName", track)).ToArray();
            var player = Add<ExtraScreenMusicPlayer>(jukebox, "playingIndicator", playing, "musicTrackButtons", trackButtons);
            foreach (var button in trackButtons) Set(button, "extraScreenMusicPlayer", player);
            ButtonObject("Left", jukebox.transform, "OnPressButtonLeft");
            ButtonObject("Right", jukebox.transform, "OnPressButtonRight");
            var playStop = Object("PlayStop", jukebox.transform);
            Add<MusicTrackPlayStopControl>(playStop, "player", player,
                "playButton", ButtonObject("Play", playStop.transform, "OnPlayButtonPress").GetComponent<Button>(),
                "stopButton", ButtonObject("Stop", playStop.transform, "OnStopButtonPress").GetComponent<Button>());
            Add<ExtraScreenMusicProgressBar>(Object("ProgressBar", jukebox.transform));
            Add<ExtraScreenSaveMusicButton>(ButtonObject("SaveMusic", section.transform),
                "extraScreenMusicPlayer", player, "confirmMessageKey", "EXTRA_SAVE_MUSIC", "obeyContentSaveBlock", true,
                "saveDisabledMessageKey", "EXTRA_NOT_ALLOWED",
                "streamingAssetPathTemplate", "ExtraScreen/Music/music_{0:00}.wav", "saveFileTemplate", "music_{0:00}.wav");
            return section;
        }

        static Sprite Blank()
        {
            return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
        }

        // Bonus: a screensaver and replays of a minigame, the replay page locked until its event.
        static Page Bonus(Transform templates)
        {
            var section = PageObject("Bonus", templates);
            var list = Pager(section.transform, string.Empty);
            var pageTemplates = Object("Templates", section.transform, false).transform;
            var builder = Add<TemplateCompletedEventPageBuilder>(list.gameObject,
                "pageTemplate", PageObject("BonusPage", pageTemplates), "blockedPageTemplate", PageObject("LockedPage", pageTemplates),
                "pageNumber", 2, "eventIDs", new[] { "05mg_find_crown", "05mg_apply_fire_symbol" });
            Add<ExtraScreenSetScreensaverButton>(ButtonObject("Screensaver", section.transform),
                "pageList", list, "confirmMessageKey", "EXTRA_SET_SCREENSAVER", "obeyContentSaveBlock", true,
                "saveDisabledMessageKey", "EXTRA_NOT_ALLOWED", "streamingAssetPathTemplate", "ExtraScreen/Screensaver/screensaver_{0:00}.scr");
            var holder = Object("ReplayHolder", section.transform);
            Add<ExtraScreenStartSandboxedSceneHolderElement>(holder,
                "requiredPageID", 1, "levelName", SandboxedScene, "completedEvents", new[] { "05mg_find_crown" });
            Add<ExtraScreenExecuteHolderButton>(ButtonObject("Replay", section.transform),
                "extraScreenStartHolder", holder, "pageList", list, "eventPageBuilder", builder);
            Add<ExtraScreenStartSingleSandboxedSceneButton>(ButtonObject("ReplaySingle", section.transform),
                "unblockerEventID", "05mg_find_crown", "blockedMessageStringKey", "EXTRA_LOCKED",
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
            Add<ExtraScreenHoroscopePageBuilder>(list.gameObject, "unblockerEventID", "05mg_apply_earth_symbol",
                "introPageTemplate", PageObject("IntroPage", pageTemplates), "blockedPageTemplate", PageObject("LockedPage", pageTemplates),
                "resultPageTemplate", result);
            Add<ExtraScreenSaveFixedFileButton>(ButtonObject("SaveChart", section.transform),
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
                "quizOptions", new[] { TextObject("Option1", questionPage.transform), TextObject("Option2", questionPage.transform) });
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

        static void BuildStrategyGuideDialog(GameObject root)
        {
            var pageTemplates = Object("Templates", root.transform, false).transform;
            var toc = PageObject("TocPage", pageTemplates);
            var links = Enumerable.Range(1, 4).Select(i =>
            {
                var link = Object("Link" + i, toc.transform);
                link.AddComponent<BoxCollider2D>();
                var text = TextObject("Text", link.transform);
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
            var list = Pager(root.transform, string.Empty);
            Add<StrategyGuidePageBuilder>(list.gameObject, "tocPageTemplate", toc, "pageTemplate", page);
            Add<StrategyGuideDialog>(root);
        }

        static void BuildMoreInfoDialog(GameObject root)
        {
            Add<MoreInfoDialog>(root,
                "forumButton", ButtonObject("Forum", root.transform).GetComponent<Button>(),
                "strategyGuideButton", ButtonObject("StrategyGuide", root.transform).GetComponent<Button>(),
                "creditsButton", ButtonObject("Credits", root.transform).GetComponent<Button>(),
                "closeButton", ButtonObject("Close", root.transform).GetComponent<Button>());
        }

        static void BuildMoreGamesDialog(GameObject root)
        {
            var page = PageObject("Page", Object("Templates", root.transform, false).transform);
            var image = ButtonObject("Image", page.transform);
            image.AddComponent<SpriteRenderer>();
            Add<MoreGamesPage>(page.gameObject, "images", new[] { Add<MoreGamesImage>(image) });
            var list = Add<PageList>(Object("Pages", root.transform));
            Add<MoreGamesPageBuilder>(list.gameObject, "pageTemplate", page);
            for (int i = 0; i < 2; i++)
            {
                var bookmark = Object("Bookmark" + (i + 1), root.transform);
                bookmark.AddComponent<BoxCollider2D>();
                Add<ChangeTextColorButton>(bookmark, "textField", TextObject("Text", bookmark.transform));
                list.OnChangePage.AddListener(Add<MoreGamesBookmarkButton>(bookmark, "pageList", list, "pageNumber", i,
                    "idleFontSize", 20, "currentPageFontSize", 26).UpdateState);
            }
            Add<MoreGamesDialog>(root);
        }

        static void BuildCreditsDialog(GameObject root)
        {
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
            Add<CreditsDialog>(root, "okButton", ButtonObject("OK", root.transform).GetComponent<Button>());
        }

        static Credits.CreditsLineInfo Line(string text, int sectionID)
        {
            return new Credits.CreditsLineInfo { text = text, sectionID = sectionID };
        }
    }
}
