/*
 * Drives the extras screen end to end with simulated mouse clicks. Each test boots a player, loads
 * the main menu and enters the screen, then opens sections, turns pages and answers dialogs. It
 * checks scene objects, registry values, files in Documents and URLs logged as opened. The helpers
 * find objects by exact name (GameObject.Find, Transform.Find) or read private button fields by
 * name through Get, so the tests depend on those names in the scenes and components. Files written
 * to Documents, the data path and the desktop registry values are put back in finally blocks or
 * Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using GameLogic;
using Microsoft.Win32;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityPlayer;
using Xunit;
using static UnityPlayer.SceneFile;

namespace Tests
{
    // The extras: the "ExtraScreen" scene of the player stand-in, entered by a click on the main menu's
    // button; every button of the screen and of its dialogs is clicked through the mouse.
    public class ExtrasTests : GameTest
    {
        /// <summary>
        /// With boot true, this starts a fresh player, loads the main menu and runs 0.6 s of host
        /// time before the click. With false, the main menu must already be showing, as it is after
        /// QuitToMainMenu or a manual load.
        /// </summary>
        static void EnterExtras(bool boot = true)
        {
            if (boot)
            {
                BootWithPlayer();
                SceneManager.LoadScene(Menus.MainMenu);
                UnityHost.Run(0.6f);
            }
            Click(GameObject.Find("ExtrasButton").transform);
        }

        // Through the panel's menu: quit to the main menu.
        static void QuitToMainMenu()
        {
            // The panel's menu button opens the InGameMenu. It must be open before
            // Button<InGameMenu> looks for it, because FindObjectOfType only returns active
            // objects.
            Click(GameObject.Find("MenuButton").transform);
            Click(Button<InGameMenu>("quitButton"));
            Answer("Yes");
        }

        static Button Button<T>(string field) where T : Component
        {
            // Finds the first active T in the scene and reads the named field through Get, cast to
            // Button. The field name has to match the component's field exactly.
            return (Button)Get(UnityEngine.Object.FindObjectOfType<T>(), field);
        }

        static PageList Sections()
        {
            // The pages of this list are the screen's sections. Its CurrentPageNumber is
            // zero-based and matches OpenSection's indices: the horoscope reads 4 and the jukebox
            // reads 1 in the tests below.
            return GameObject.Find("Sections").GetComponent<PageList>();
        }

        static Transform OpenSection(int number)
        {
            // The index picks the tab name, so OpenSection(2) clicks "TabBonus". An index outside
            // 0–5 throws IndexOutOfRangeException before any click.
            Click(GameObject.Find("Tab" + new[] { "ConceptArt", "Jukebox", "Bonus", "Texts", "Horoscope", "Quiz" }[number]).transform);
            // Returns whatever section is current after the click, which need not be the tab's
            // own. A blocked tab leaves the previous section current, as the SEDemo test shows.
            return Sections().CurrentPage.transform;
        }

        static PageList Pages(Transform section)
        {
            // Each section, and the strategy guide dialog, keeps its own PageList under a "Pages"
            // child, separate from the Sections list.
            return section.Find("Pages").GetComponent<PageList>();
        }

        static void Press(Transform section, string button)
        {
            // The name is a path relative to the section, so "PlayStop/Stop" reaches a grandchild.
            // Transform.Find returns null when no child has that path.
            Click(section.Find(button));
        }

        static string Counter(Transform section)
        {
            // The counter reads one-based page over total: CurrentPageNumber 2 of three pages
            // shows "3/3".
            return section.Find("Counter").GetComponent<PageCounter>().textCounter.text;
        }

        [Fact]
        public void ExtrasPagesTurnCountAndRememberTheSection()
        {
            EnterExtras();
            Assert.Equal(ExtraScreen.Scene, SceneManager.GetActiveScene().name);

            // Concept art opens on its first page of three. Two Next presses reach index 2, and
            // the Next button is hidden on that last page.
            var art = OpenSection(0);
            Assert.Equal("1/3", Counter(art));
            Press(art, "Next");
            Press(art, "Next");
            Assert.Equal(2, Pages(art).CurrentPageNumber);
            Assert.Equal("3/3", Counter(art));
            Assert.False(art.Find("Next").gameObject.activeSelf);
            Assert.Equal(4, Pages(art).CurrentPage.GetComponentInChildren<SpriteRenderer>().sprite.texture.width);

            // Without progress, the bonus section and the horoscope's first page show the locked
            // page.
            var bonus = Pages(OpenSection(2));
            Assert.Equal("LockedPage(Clone)", bonus.CurrentPage.name);
            var texts = OpenSection(3);
            Press(texts, "Next");
            Assert.Equal(GameStrings.Instance.GetString("EXTRA_STORY_02"), Pages(texts).CurrentPage.GetComponentInChildren<Text>().text);
            var horoscope = OpenSection(4);
            Assert.Equal("LockedPage(Clone)", Pages(horoscope).CurrentPage.name);
            // Next still steps past the horoscope's locked first page: five presses land on the
            // EXTRA_HOROSCOPE_05 text.
            for (int i = 0; i < 5; i++) Press(horoscope, "Next");
            Assert.Equal(GameStrings.Instance.GetString("EXTRA_HOROSCOPE_05"), Pages(horoscope).CurrentPage.GetComponentInChildren<Text>().text);

            // Completing these two events changes what the screen shows on return: the horoscope
            // opens on its intro page and bonus on BonusPage.
            EventManager.Instance.GetEvent("01j2_find_rings").Complete(true);
            EventManager.Instance.GetEvent("Extra_story_final_event").Complete(true);
            QuitToMainMenu();
            // False, because QuitToMainMenu has already left the main menu showing.
            EnterExtras(false);
            UnityHost.Run(1);
            CloseToolFoundWindow();  // the rings, found as the screen loads
            // The screen reopens on the horoscope, the last section opened, and concept art is
            // still on "3/3". Both the section and each section's page are kept across visits.
            Assert.Equal(4, Sections().CurrentPageNumber);
            Assert.Equal("IntroPage(Clone)", Pages(Sections().CurrentPage.transform).CurrentPage.name);
            Assert.Equal("BonusPage(Clone)", Pages(OpenSection(2)).CurrentPage.name);
            Assert.Equal("3/3", Counter(OpenSection(0)));
        }

        /// <summary>
        /// Save, wallpaper and music tests write into the user's Documents folder and delete their
        /// files in finally blocks.
        /// </summary>
        static readonly string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        static void SetBuildType(BuildSettings.BuildType type)
        {
            // Writes the Type property of the BuildSettings instance through reflection. Call it
            // before pressing a button whose response depends on the build.
            typeof(BuildSettings).GetProperty("Type").SetValue(BuildSettings.Instance, type);
        }

        static void Answer(string button)
        {
            // Any string other than "Yes" clicks the no button.
            Click(Button<YesNoDialog>(button == "Yes" ? "yesButton" : "noButton"));
        }

        [Fact]
        public void SavingConceptArtAsksAndCopiesTheFileToDocumentsOrRefusesInOtherBuilds()
        {
            // One Next press moves to the second image, so the saved file is concept_art_02.png.
            var saved = Path.Combine(documents, "concept_art_02.png");
            EnterExtras();
            var art = OpenSection(0);
            Press(art, "Next");
            try
            {
                // An SE build refuses outright: only the OK dialog with EXTRA_NOT_ALLOWED appears,
                // with no yes/no question.
                SetBuildType(BuildSettings.BuildType.SE);
                Press(art, "Save");
                Assert.Equal(GameStrings.Instance.GetString("EXTRA_NOT_ALLOWED"), ((Text)Get(UnityEngine.Object.FindObjectOfType<OKDialog>(), "textField")).text);
                Assert.Null(UnityEngine.Object.FindObjectOfType<YesNoDialog>());
                Press(Dialog<OKDialog>(), "OKButton");

                // A CE build asks first. "No" writes nothing; "Yes" copies the streaming-assets
                // file byte for byte.
                SetBuildType(BuildSettings.BuildType.CE);
                Press(art, "Save");
                Answer("No");
                Assert.False(File.Exists(saved));
                Press(art, "Save");
                Answer("Yes");
                Assert.Equal(File.ReadAllBytes(Path.Combine(Application.streamingAssetsPath, "ExtraScreen/ConceptArt/concept_art_02.png")), File.ReadAllBytes(saved));
            }
            finally
            {
                // File.Delete does not throw when the file is missing, so this also works when the
                // test failed before saving.
                File.Delete(saved);
            }
        }

        /// <summary>
        /// Used only to read back the wallpaper path that Windows reports.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int SystemParametersInfo(int action, int param, StringBuilder value, int winIni);

        // The Windows stand-in provides the key (Mono's registry lives under ~/.mono/registry); the
        // test puts back the values it found.
        sealed class DesktopKey : IDisposable
        {
            /// <summary>
            /// The three values a wallpaper or screensaver press can change.
            /// </summary>
            const string path = @"Control Panel\Desktop";
            static readonly string[] names = { "WallpaperStyle", "TileWallpaper", "SCRNSAVE.EXE" };
            /// <summary>
            /// A snapshot taken at construction; it is null when the key or the value does not
            /// exist.
            /// </summary>
            readonly object[] before = names.Select(n => Registry.CurrentUser.OpenSubKey(path)?.GetValue(n)).ToArray();

            /// <summary>
            /// Opens the key anew on each read, so it sees values written since the snapshot. It
            /// throws NullReferenceException if the key does not exist.
            /// </summary>
            public object this[string name] { get { return Registry.CurrentUser.OpenSubKey(path).GetValue(name); } }

            public void Dispose()
            {
                // Values that were absent are deleted and the others rewritten. DeleteValue with
                // false does not throw when the value is already gone.
                var key = Registry.CurrentUser.OpenSubKey(path, true);
                for (int i = 0; key != null && i < names.Length; i++)
                    if (before[i] == null) key.DeleteValue(names[i], false); else key.SetValue(names[i], before[i]);
                key?.Close();
            }
        }

        [Fact]
        public void WallpaperTakesTheVariantNearestTheScreenRatioAsBmpAndSetsItStretched()
        {
            // The file name carries the picture size, 8x5; this is the variant the test expects to
            // be chosen for the screen ratio.
            var bmp = Path.Combine(documents, "wallpaper_02_8x5.bmp");
            EnterExtras();
            var art = OpenSection(0);
            Press(art, "Next");
            using (var desktop = new DesktopKey())
            {
                try
                {
                    Press(art, "Wallpaper");
                    Answer("Yes");
                    // Decodes the written BMP to check its pixel size.
                    using (var image = System.Drawing.Image.FromFile(bmp))
                        Assert.Equal(new System.Drawing.Size(8, 5), image.Size);
                    // The registry holds these settings as strings, so they are compared as "2"
                    // and "0".
                    Assert.Equal("2", desktop["WallpaperStyle"]);
                    Assert.Equal("0", desktop["TileWallpaper"]);
                    var current = new StringBuilder(1024);
                    // Fills the 1024-character buffer with the current wallpaper path, which must
                    // be the BMP just written. The call's return value is not checked.
                    SystemParametersInfo(0x73, current.Capacity, current, 0);
                    Assert.Equal(bmp, current.ToString());
                }
                finally
                {
                    File.Delete(bmp);
                }
            }
        }

        [Fact]
        public void ScreensaverIsWrittenToTheRegistryByItsFullPath()
        {
            EnterExtras();
            var bonus = OpenSection(2);
            using (var desktop = new DesktopKey())
                for (int page = 1; page <= 2; page++, Press(bonus, "Next"))
                {
                    Press(bonus, "Screensaver");
                    Answer("Yes");
                    // The registry value must be the full path under streaming assets, and that
                    // file must exist.
                    Assert.Equal(Path.Combine(Application.streamingAssetsPath, $"ExtraScreen/Screensaver/screensaver_{page:00}.scr"), desktop["SCRNSAVE.EXE"]);
                    Assert.True(File.Exists((string)desktop["SCRNSAVE.EXE"]));
                }
        }

        static bool Completed(string eventID)
        {
            return EventManager.Instance.GetEvent(eventID).IsCompleted;
        }

        [Fact]
        public void SandboxReplayRunsWithSampleProgressSavesNothingAndReturnsToTheRealProgress()
        {
            EnterExtras();
            var bonus = OpenSection(2);
            // ReplaySingle with the needed progress missing only shows EXTRA_LOCKED.
            Press(bonus, "ReplaySingle");
            Assert.Equal(GameStrings.Instance.GetString("EXTRA_LOCKED"), ((Text)Get(UnityEngine.Object.FindObjectOfType<OKDialog>(), "textField")).text);
            Press(Dialog<OKDialog>(), "OKButton");

            // The two events are completed and saved, so the real progress on disk is fixed before
            // the replay.
            EventManager.Instance.GetEvent("00_open_link_ho").Complete(true);
            EventManager.Instance.GetEvent("01j2_find_rings").Complete(true);
            PlayerDB.Instance.CurrentPlayer.Save();
            Press(bonus, "Replay");
            // Single throws unless exactly one main.xml lies under home; its text is the baseline
            // for the sandbox.
            var save = Directory.GetFiles(home, "main.xml", SearchOption.AllDirectories).Single();
            var saved = File.ReadAllText(save);

            // The replay runs in the sandboxed container with its own progress. 00_open_link_ho is
            // completed there, but 01j2_find_rings, completed in the real progress, is not.
            Assert.Equal(ExtraScreen.SandboxedScene, Playfield.Current.ContainerID);
            Assert.True(Sandbox.IsActive);
            Assert.True(Completed("00_open_link_ho"));
            Assert.False(Completed("01j2_find_rings"));
            UnityHost.Run(1.5f);
            Click(GameObject.Find("01j2_event_cloud").transform);  // the HO tutorial's target
            PlayerDB.Instance.CurrentPlayer.Save();
            // Saving inside the sandbox must leave the save file's text unchanged.
            Assert.Equal(saved, File.ReadAllText(save));

            // Quitting leaves the sandbox and restores the real progress: the rings are found
            // again, and the cloud event clicked in the sandbox is not completed.
            QuitToMainMenu();
            Assert.Equal(ExtraScreen.Scene, Playfield.Current.ContainerID);
            Assert.False(Sandbox.IsActive);
            Assert.True(Completed("01j2_find_rings"));
            Assert.False(Completed("01j2_event_cloud"));
        }

        [Fact]
        public void BonusVideoPlaysOnItsPageWithThePlayfieldHiddenAndIsSkipped()
        {
            BootWithPlayer();
            // Progress is written straight into PlayerDB, and EventManager.Init makes the events
            // take those values before the menus load.
            PlayerDB.Data.SetValue("EVENT.01j2_find_rings", 1);
            PlayerDB.Data.SetValue("EVENT.Extra_story_final_event", 2);
            PlayerDB.Data.SetValue("INVENTORY.TOOLS", new[] { "00_rings" });
            EventManager.Instance.Init();
            SceneManager.LoadScene(Menus.MainMenu);
            UnityHost.Run(0.6f);
            EnterExtras(false);
            var bonus = OpenSection(2);
            Press(bonus, "Next");
            // Clicks by world position instead of by transform.
            Click(bonus.Find("Replay").position);
            Assert.NotNull(UnityEngine.Object.FindObjectOfType<FullScreenVideoPlayer>());
            // The video plays while the extras container stays current. The Fade sprite covers the
            // playfield on the PlayfieldModals sorting layer.
            Assert.Equal(ExtraScreen.Scene, Playfield.Current.ContainerID);
            Assert.True(Fade.Instance.IsActive);
            Assert.Equal("PlayfieldModals", Fade.Instance.GetComponent<SpriteRenderer>().sortingLayerName);

            Click(Vector3.zero); // the skip delay is a hundredth of a second
            Assert.Null(UnityEngine.Object.FindObjectOfType<FullScreenVideoPlayer>());
            // One second after the skip, the fade is gone.
            UnityHost.Run(1);
            Assert.False(Fade.Instance.IsActive);
        }

        [Fact]
        public void JukeboxPlaysStopsAndStepsThroughTracksWithWrapAround()
        {
            EnterExtras();
            var music = MusicPlayer.Instance;
            // Entering the screen plays music_01.
            Assert.Equal("music_01", music.GetPlayingTrackName());
            var jukebox = OpenSection(1).Find("Player");
            var indicator = jukebox.Find("PlayingIndicator").GetComponent<SpriteAnimator>();

            // Left from the first track wraps to music_03. Two Rights then go 03 → 01 → 02.
            Press(jukebox, "Left");
            Assert.Equal("music_03", music.GetPlayingTrackName());
            Press(jukebox, "Right");
            Press(jukebox, "Right");
            Assert.Equal("music_02", music.GetPlayingTrackName());
            // Clicking a track selects it, and Right from music_03 wraps to music_01.
            Press(jukebox, "Track_music_03");
            Press(jukebox, "Right");
            Assert.Equal("music_01", music.GetPlayingTrackName());
            UnityHost.Step(30);
            // After 30 host steps the progress bar is near half its width, checked to one decimal
            // place.
            Assert.Equal(0.5f, jukebox.Find("ProgressBar").localScale.x, 1);
            Assert.True(indicator.enabled);

            // Stop halts the music, turns off the indicator, resets the bar and swaps the Stop
            // button for Play.
            Press(jukebox, "PlayStop/Stop");
            Assert.False(music.IsPlaying);
            Assert.False(indicator.enabled);
            Assert.True(jukebox.Find("PlayStop/Play").gameObject.activeSelf);
            Assert.False(jukebox.Find("PlayStop/Stop").gameObject.activeSelf);
            Assert.Equal(0f, jukebox.Find("ProgressBar").localScale.x);
            // Play restarts the same track. 61 host steps later the next track, music_02, is
            // playing.
            Press(jukebox, "PlayStop/Play");
            Assert.Equal("music_01", music.GetPlayingTrackName());
            UnityHost.Step(61);
            Assert.Equal("music_02", music.GetPlayingTrackName());
        }

        [Fact]
        public void StrategyGuideOpensOnItsContentsWhoseLinksGoToTheirChaptersAndCloses()
        {
            EnterExtras();
            Click(GameObject.Find("StrategyGuideButton").transform);
            var dialog = UnityEngine.Object.FindObjectOfType<StrategyGuideDialog>().transform;
            var pages = Pages(dialog);
            // The first page is the contents, one link per chapter, and the guide has four pages.
            var links = pages.CurrentPage.GetComponentsInChildren<StrategyGuideTocLink>();
            Assert.Equal(new[] { "Chapter 1: The Arrival", "Chapter 2: The Tower" }, links.Select(l => l.Text));
            Assert.Equal("1/4", Counter(dialog));

            // The second chapter's link jumps to index 3.
            Click(links[1]);
            Assert.Equal(3, pages.CurrentPageNumber);
            Assert.Equal("Chapter 2: The Tower", pages.CurrentPage.transform.Find("Header").GetComponent<Text>().text);
            // The presses go 3 → 2 → 1 → 2 → 1, so the checks below are on the page at index 1.
            Press(dialog, "Previous");
            Press(dialog, "Previous");
            Press(dialog, "Next");
            Press(dialog, "Previous");
            var page = pages.CurrentPage.transform;
            // Each line of the page text ends with a newline. Image0 is shown with a collider 0.04
            // wide, and Image1 is hidden.
            Assert.Equal("Take the key from the bench.\nOpen the gate with the key.\n", page.Find("Text").GetComponent<Text>().text);
            Assert.True(page.Find("Image0").gameObject.activeSelf);
            Assert.Equal(0.04f, page.Find("Image0").GetComponent<BoxCollider2D>().size.x, 4);
            Assert.False(page.Find("Image1").gameObject.activeSelf);
            Press(dialog, "Close");
            Assert.Null(UnityEngine.Object.FindObjectOfType<StrategyGuideDialog>());
        }

        [Fact]
        public void QuizBuildsIntroQuestionsAndTheResultOfTheAnswersClicked()
        {
            EnterExtras();
            var quiz = OpenSection(5);
            // The quiz opens on its intro page; Next shows the first question, whose Option2 is
            // answer B.
            Assert.Equal("IntroPage(Clone)", Pages(quiz).CurrentPage.name);
            Press(quiz, "Next");
            var question = Pages(quiz).CurrentPage.GetComponent<QuizQuestionPage>();
            Assert.Equal(GameStrings.Instance.GetString("EXTRA_QUIZ_Q1"), question.Question);
            Assert.Equal(GameStrings.Instance.GetString("EXTRA_QUIZ_Q1_B"), question.transform.Find("Option2").GetComponent<Text>().text);
            // Choosing an option moves to the next page, so the second Option2 press answers the
            // second question.
            Press(question.transform, "Option2");
            Press(Pages(quiz).CurrentPage.transform, "Option2");
            // Intro, two questions and the result make four pages. These two answers lead to the
            // WATER result.
            Assert.Equal("4/4", Counter(quiz));
            Assert.Equal(GameStrings.Instance.GetString("EXTRA_QUIZ_RESULT_WATER"), Pages(quiz).CurrentPage.GetComponentInChildren<Text>().text);
        }

        static string OpenedUrl(Action action)
        {
            string url = null;
            // "OpenURL " is eight characters long, so Substring(8) leaves the URL. If several URLs
            // are logged, the last one is kept; if none is logged, the result is null.
            Application.LogCallback log = (message, stack, type) => { if (message.StartsWith("OpenURL ")) url = message.Substring(8); };
            Application.logMessageReceived += log;
            // The handler is removed even when the action throws, so it does not keep capturing in
            // later tests.
            try { action(); } finally { Application.logMessageReceived -= log; }
            return url;
        }

        static Transform Dialog<T>() where T : Component
        {
            // Throws NullReferenceException when no active T exists, so a call on a closed dialog
            // fails at once.
            return UnityEngine.Object.FindObjectOfType<T>().transform;
        }

        [Fact]
        public void MoreInfoOpensTheForumTheStrategyGuideAndTheCreditsAndComesBack()
        {
            EnterExtras();
            Click(GameObject.Find("MoreInfoButton").transform);
            Assert.Equal("https://example.com/forum", OpenedUrl(() => Press(Dialog<MoreInfoDialog>(), "Forum")));

            // Credits replaces the More info dialog, which is gone while the credits show.
            Press(Dialog<MoreInfoDialog>(), "Credits");
            Assert.Null(UnityEngine.Object.FindObjectOfType<MoreInfoDialog>());
            var credits = UnityEngine.Object.FindObjectOfType<Credits>();
            Assert.Equal(new[] { "Development", "Programming", "Art", "Special thanks", "Our players" },
                credits.GetComponentsInChildren<Text>().Select(t => t.text));
            // The credits list ends at y −3.5 and scrolls up about one unit per second, checked to
            // one decimal place.
            Assert.Equal(-3.5f, credits.LastPosition.y);
            var start = credits.transform.localPosition.y;
            UnityHost.Run(1);
            Assert.Equal(start + 1, credits.transform.localPosition.y, 1);
            // OK closes the credits and brings the More info dialog back, which the next press
            // relies on.
            Press(Dialog<CreditsDialog>(), "OK");
            Assert.Null(UnityEngine.Object.FindObjectOfType<CreditsDialog>());

            // The guide opened from More info closes back to it, and then More info itself closes.
            Press(Dialog<MoreInfoDialog>(), "StrategyGuide");
            Press(Dialog<StrategyGuideDialog>(), "Close");
            Press(Dialog<MoreInfoDialog>(), "Close");
            Assert.Null(UnityEngine.Object.FindObjectOfType<MoreInfoDialog>());
        }

        // The dialogs are modal: a click on a tab behind each of them does nothing while it is open.
        [Fact]
        public void GuideMoreInfoMoreGamesAndCreditsTakeTheClicksBehindThem()
        {
            EnterExtras();
            var tab = GameObject.Find("TabJukebox").transform;
            Click(GameObject.Find("StrategyGuideButton").transform);
            Click(tab);
            Press(Dialog<StrategyGuideDialog>(), "Close");
            Click(GameObject.Find("MoreGamesButton").transform);
            Click(tab);
            Press(Dialog<MoreGamesDialog>(), "Close");
            Click(GameObject.Find("MoreInfoButton").transform);
            Click(tab);
            // Credits opened from More info blocks the tab as well, so the section stays at 0.
            Press(Dialog<MoreInfoDialog>(), "Credits");
            Click(tab);
            Assert.Equal(0, Sections().CurrentPageNumber);
            Press(Dialog<CreditsDialog>(), "OK");
            Press(Dialog<MoreInfoDialog>(), "Close");
            // With every dialog closed, the same tab click switches to the jukebox, index 1.
            Click(tab);
            Assert.Equal(1, Sections().CurrentPageNumber);
        }

        [Fact]
        public void MoreGamesPagesTheListOpensTheGameOfTheImageClickedAndCloses()
        {
            EnterExtras();
            Click(GameObject.Find("MoreGamesButton").transform);
            var dialog = Dialog<MoreGamesDialog>();
            // The dialog has two page bookmarks; the selected one has font size 26 and the other
            // 20.
            var bookmarks = dialog.GetComponentsInChildren<ChangeTextColorButton>();
            Assert.Equal(new[] { "1", "2" }, bookmarks.Select(b => b.TextField.text));
            Assert.Equal(new[] { 26, 20 }, bookmarks.Select(b => b.TextField.fontSize));
            // Looked up on each call, because the current page changes after a bookmark click.
            Func<Transform> image = () => Pages(dialog).CurrentPage.transform.Find("Image");
            Assert.Equal("https://example.com/games/first", OpenedUrl(() => Click(image())));

            // The second bookmark swaps the font sizes, and its page's image opens the second
            // game.
            Click(bookmarks[1]);
            Assert.Equal(new[] { 20, 26 }, bookmarks.Select(b => b.TextField.fontSize));
            Assert.Equal("https://example.com/games/second", OpenedUrl(() => Click(image())));
            Press(dialog, "Close");
            Assert.Null(UnityEngine.Object.FindObjectOfType<MoreGamesDialog>());
        }

        // The Exit button, and the objects destroyed as the quitting player destroys them.
        static string UrlOpenedOnExit()
        {
            SceneManager.LoadScene(Menus.MainMenu);
            UnityHost.Run(0.6f);
            // Requesting the quit logs no URL by itself. A URL shows up only while
            // Program.DestroySceneObjects runs, after QuitRequested is set.
            Click(GameObject.Find("ExitButton").transform);
            Answer("Yes");
            Assert.True(UnityHost.QuitRequested);
            return OpenedUrl(Program.DestroySceneObjects);
        }

        [Fact]
        public void SurveyLinkOpensWhenTheSurveyBuildEnds()
        {
            BootWithPlayer();
            // The default build opens nothing on exit. After FreshStart and a Survey build, the
            // survey link opens.
            Assert.Null(UrlOpenedOnExit());
            FreshStart();
            SetBuildType(BuildSettings.BuildType.Survey);
            Assert.Equal("https://example.com/survey", UrlOpenedOnExit());
        }

        [Fact]
        public void GuideMoreGamesAndForumButtonsHideWithoutTheirFiles()
        {
            var dataPath = UnityHost.DataPath;
            try
            {
                // Home holds none of the guide, more-games or forum files. Invoking GameLinks'
                // static initializer again makes it run against the new data path.
                UnityHost.DataPath = home;
                typeof(GameLinks).TypeInitializer.Invoke(null, null);
                EnterExtras();
                Assert.False(Panel.Instance.transform.Find("StrategyGuideButton").gameObject.activeSelf);
                Assert.False(GameObject.Find(ExtraScreen.Scene).transform.Find("MoreGamesButton").gameObject.activeSelf);
                Click(GameObject.Find("MoreInfoButton").transform);
                Assert.False(Dialog<MoreInfoDialog>().Find("Forum").gameObject.activeSelf);
                Assert.False(Dialog<MoreInfoDialog>().Find("StrategyGuide").gameObject.activeSelf);
                // Credits needs none of those files, so it stays visible.
                Assert.True(Dialog<MoreInfoDialog>().Find("Credits").gameObject.activeSelf);
            }
            finally
            {
                UnityHost.DataPath = dataPath;
            }
        }

        [Fact]
        public void SavingMusicTakesTheSelectedTrackAndTheChartItsFixedName()
        {
            var track = Path.Combine(documents, "music_03.wav");
            var chart = Path.Combine(documents, "Horoscope.png");
            EnterExtras();
            try
            {
                var jukebox = OpenSection(1);
                // Left from music_01 wraps to music_03, and SaveMusic writes the selected track
                // under its own name.
                Press(jukebox.Find("Player"), "Left");
                Press(jukebox, "SaveMusic");
                Answer("Yes");
                Assert.True(File.Exists(track));
                // The chart is saved as Horoscope.png whichever horoscope page is showing.
                Press(OpenSection(4), "SaveChart");
                Answer("Yes");
                Assert.True(File.Exists(chart));
            }
            finally
            {
                File.Delete(track);
                File.Delete(chart);
            }
        }

        [Fact]
        public void ABlockedSectionTabShowsTheMessageAndStaysOnTheSection()
        {
            EnterExtras();
            // An SEDemo build blocks the bonus tab: the screen stays on section 0 and shows
            // EXTRA_NOT_ALLOWED.
            SetBuildType(BuildSettings.BuildType.SEDemo);
            OpenSection(2);
            Assert.Equal(0, Sections().CurrentPageNumber);
            Assert.Equal(GameStrings.Instance.GetString("EXTRA_NOT_ALLOWED"), ((Text)Get(UnityEngine.Object.FindObjectOfType<OKDialog>(), "textField")).text);
        }
    }
}
