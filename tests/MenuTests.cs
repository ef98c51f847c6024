/*
 * Drives the main menu, its dialogs and the in-game menu with the simulated mouse, the way a
 * player presses them. Each test boots the game, loads the main menu and often creates the first
 * profile through the first-run name dialog. Dialog buttons, fields and labels are fetched by
 * field name through SceneFile.Get. Exceptions logged through Unity are collected in a list that
 * some tests assert is empty. The tests check the results on PlayerDB, the settings and profile
 * files on disk, the active scene and the panel's mode, along with what the dialogs show and how
 * the fade and pointer pick what gets clicked.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ObjectsExtensionMethods;
using UnityPlayer;
using Xunit;

namespace Tests
{
    // The main menu and its dialogs, pressed with the simulated mouse as a player presses them.
    public class MenuTests : GameTest
    {
        /// <summary>
        /// Filled by the log handler added in the constructor. It is cleared after each boot, so
        /// only exceptions raised after booting count.
        /// </summary>
        protected readonly System.Collections.Generic.List<string> exceptions = new System.Collections.Generic.List<string>();

        public MenuTests()
        {
            Application.logMessageReceived += (message, trace, type) =>
            {
                // Only Exception-type log entries are collected. The message is stored for the
                // assertions and the stack trace is printed to the console.
                if (type == LogType.Exception) { exceptions.Add(message); System.Console.WriteLine(trace); }
            };
        }

        void BootMenu()
        {
            BootGameWithMenus();
            LoadMenu();
        }

        void BootGameWithMenus()
        {
            BootGame();
            // Clearing after BootGame drops any exceptions logged while the game itself started.
            exceptions.Clear();
        }

        static void LoadMenu()
        {
            SceneManager.LoadScene(Menus.MainMenu);
            // Unity loads a scene requested with SceneManager.LoadScene on a later frame. The 0.6
            // seconds of frames let the load finish and the menu come up before tests look for it.
            UnityHost.Run(0.6f);
        }

        // A menu with one profile, "Player", created through the first-run dialog.
        void BootMenuWithProfile()
        {
            BootMenu();
            // Works because an empty profile list opens the name dialog on load, and pressing OK
            // without typing creates the profile named "Player", as the first test asserts.
            Click(Part(Find<EnterPlayerNameDialog>(), "okButton"));
        }

        static T Find<T>() where T : Object
        {
            // Unity returns null when no active object of the type exists, which the null
            // assertions in these tests rely on.
            return Object.FindObjectOfType<T>();
        }

        static Button Part(Component dialog, string field)
        {
            // The named field must hold a Button, or the cast throws.
            return (Button)SceneFile.Get(dialog, field);
        }

        static Button Menu(string name)
        {
            return GameObject.Find(name).GetComponent<Button>();
        }

        /// <summary>
        /// Sets the field's text directly instead of typing keys, so no per-keystroke handling
        /// runs.
        /// </summary>
        static void Type(EnterPlayerNameDialog dialog, string name)
        {
            ((InputField)SceneFile.Get(dialog, "inputField")).text = name;
        }

        /// <summary>
        /// Starts from an empty profile database, so the name dialog opens by itself on the menu.
        /// </summary>
        [Fact]
        public void FirstRunAsksForANameAndCreatesTheProfileThenASecondOne()
        {
            BootMenu();
            var dialog = Find<EnterPlayerNameDialog>();
            Assert.NotNull(dialog);
            Click(Part(dialog, "okButton"));

            Assert.Equal("Player", PlayerDB.Instance.CurrentPlayerName);
            // The profile list file sits under the database root, and the profile gets a directory
            // of its own.
            Assert.True(File.Exists(Path.Combine(PlayerDB.Instance.RootPath, "players_list.xml")));
            Assert.True(Directory.Exists(PlayerDB.Instance.CurrentPlayer.DirectoryName));

            Click(Find<ChangePlayerButton>());
            Click(Part(Find<PlayerListDialog>(), "newButton"));
            Type(Find<EnterPlayerNameDialog>(), "Anna");
            Click(Part(Find<EnterPlayerNameDialog>(), "okButton"));

            // Names come back in the order they were created, and the new profile becomes current.
            Assert.Equal(new[] { "Player", "Anna" }, PlayerDB.Instance.GetPlayerNames());
            Assert.Equal("Anna", PlayerDB.Instance.CurrentPlayerName);
            // The change-player button's label follows the current profile.
            Assert.Equal("Anna", ((Text)SceneFile.Get(Find<ChangePlayerButton>(), "textField")).text);
            Assert.Empty(exceptions);
        }

        /// <summary>
        /// "PLAYER" differs from the existing "Player" only in case and is still refused.
        /// </summary>
        [Fact]
        public void AnExistingNameIsRefusedAndTheListComesBack()
        {
            BootMenuWithProfile();
            Click(Find<ChangePlayerButton>());
            Click(Part(Find<PlayerListDialog>(), "newButton"));
            Type(Find<EnterPlayerNameDialog>(), "PLAYER");
            Click(Part(Find<EnterPlayerNameDialog>(), "okButton"));

            // The name dialog closes while the message shows and opens again after OK. Its cancel
            // then leads back to the profile list, and no profile has been added.
            Assert.Null(Find<EnterPlayerNameDialog>());
            Assert.Equal("A profile with this name already exists.", ((Text)SceneFile.Get(Find<OKDialog>(), "textField")).text);
            Click(Find<OKDialog>().GetComponentInChildren<Button>());
            Click(Part(Find<EnterPlayerNameDialog>(), "cancelButton"));

            Assert.NotNull(Find<PlayerListDialog>());
            Assert.Single(PlayerDB.Instance.GetPlayerNames());
        }

        /// <summary>
        /// On the first run there is no profile to fall back to. An empty name is ignored and
        /// cancel does nothing, so the same dialog instance stays open.
        /// </summary>
        [Fact]
        public void AnEmptyNameIsNotTakenAndTheFirstDialogCannotBeCancelled()
        {
            BootMenu();
            var dialog = Find<EnterPlayerNameDialog>();
            Type(dialog, "");
            Click(Part(dialog, "okButton"));
            Click(Part(dialog, "cancelButton"));

            Assert.Same(dialog, Find<EnterPlayerNameDialog>());
            Assert.True(PlayerDB.Instance.IsEmpty);
        }

        /// <summary>
        /// Adds a second profile so that there is something left after a deletion.
        /// </summary>
        [Fact]
        public void TheProfileListSelectsAndDeletesWithConfirmation()
        {
            BootMenuWithProfile();
            PlayerDB.Instance.AddPlayerByName("Anna");
            Click(Find<ChangePlayerButton>());
            var list = Find<PlayerListDialog>();
            // Finds the list line by its label text and clicks it to select that profile.
            Click(System.Array.Find(list.GetComponentsInChildren<PlayerListDialogLine>(), l => ((Text)SceneFile.Get(l, "textField")).text == "Player"));
            Click(Part(list, "okButton"));
            Assert.Equal("Player", PlayerDB.Instance.CurrentPlayerName);

            Click(Find<ChangePlayerButton>());
            Click(Part(Find<PlayerListDialog>(), "deleteButton"));
            // Answering no leaves the profile in place, so the delete is pressed again and
            // confirmed with yes.
            Click(Part(Find<YesNoDialog>(), "noButton"));
            Click(Part(Find<PlayerListDialog>(), "deleteButton"));
            Click(Part(Find<YesNoDialog>(), "yesButton"));

            Assert.Equal(new[] { "Anna" }, PlayerDB.Instance.GetPlayerNames());
            Assert.Equal("Anna", PlayerDB.Instance.CurrentPlayerName);
            // Deleting a profile also removes its directory under the root path and switches to
            // the remaining profile. The list stays open.
            Assert.False(Directory.Exists(Path.Combine(PlayerDB.Instance.RootPath, "Player")));
            Assert.NotNull(Find<PlayerListDialog>());
        }

        [Fact]
        public void ACorruptedPlayersListIsRecreatedAndToldOf()
        {
            // Boots without loading the menu, so the broken list file is on disk before the next
            // start reads it.
            BootGameWithMenus();
            var list = Path.Combine(DataStorage.Instance.GetSavePath(), "players_list.xml");
            // The save directory may not exist yet on a fresh boot.
            Directory.CreateDirectory(Path.GetDirectoryName(list));
            // The file is left unterminated XML, so reading it fails.
            File.WriteAllText(list, "<items><item>broken");
            // The restart reads the broken file; the menu then reports it and starts with an empty
            // database.
            FreshStart();
            LoadMenu();

            Assert.Equal("The profile is corrupted.", ((Text)SceneFile.Get(Find<OKDialog>(), "textField")).text);
            Assert.True(PlayerDB.Instance.IsEmpty);
            Click(Find<OKDialog>().GetComponentInChildren<Button>());
            // After the message, the first-run name dialog follows as it does on an empty
            // database.
            Click(Part(Find<EnterPlayerNameDialog>(), "okButton"));
            Assert.Equal("Player", PlayerDB.Instance.CurrentPlayerName);
        }
    
        /// <summary>
        /// A new profile has no last-loaded level, so Play first opens the difficulty dialog.
        /// </summary>
        [Fact]
        public void PlayWithNoSavedLevelAsksTheDifficultyThenStartsTheDefaultLevel()
        {
            BootMenuWithProfile();
            Click(Menu("PlayButton"));
            Click(Part(Find<DifficultySettingsDialog>(), "okButton"));

            Assert.Equal(Menus.DefaultLevel, SceneManager.GetActiveScene().name);
            Assert.Equal(Menus.DefaultLevel, Playfield.Current.ContainerID);
            // The started level is stored as the profile's last-loaded level under "SE".
            Assert.Equal(Menus.DefaultLevel, PlayerDB.Instance.CurrentPlayer.GetLastLoadedLevelName("SE"));
            // Confirming the dialog saves the difficulty into the player data.
            Assert.NotNull(PlayerDB.Data.GetIntArrayValue("GAME.DIFFICULTY", null));
        }

        /// <summary>
        /// With a last-loaded level saved, Play goes straight into it and no difficulty dialog
        /// opens.
        /// </summary>
        [Fact]
        public void PlayContinuesTheSavedLevel()
        {
            PlayBonusLevel();

            Assert.Null(Find<DifficultySettingsDialog>());
            Assert.Equal(Menus.BonusLevel, SceneManager.GetActiveScene().name);
        }

        // The bonus chapter's first room, continued from the main menu.
        void PlayBonusLevel()
        {
            // Completing these two events before loading opens the room's way to its table, which
            // later tests click.
            BootMenuWithProfile();
            // The room's way to its table is open once the mirror is clicked and the comics seen.
            foreach (var done in new[] { "ce_01_click_mirror", "ce_01_comics_husband_1" })
                GameLogic.EventManager.Instance.GetEvent(done).Complete(true);
            // Stored under "CE", which is the level Play then continues.
            PlayerDB.Instance.CurrentPlayer.SetLastLoadedLevelName(Menus.BonusLevel, "CE");
            Click(Menu("PlayButton"));
        }

        static Toggle Toggle(Component dialog, string field)
        {
            return (Toggle)SceneFile.Get(dialog, field);
        }

        static Slider Slider(Component dialog, string field)
        {
            return (Slider)SceneFile.Get(dialog, field);
        }

        /// <summary>
        /// Sets a last-loaded level so that the profile is not on its first play.
        /// </summary>
        [Fact]
        public void SectionSelectPlaysTheAnimationThenStartsTheChosenSectionOnTheChosenDifficulty()
        {
            BootMenuWithProfile();
            PlayerDB.Instance.CurrentPlayer.SetLastLoadedLevelName(Menus.DefaultLevel, "SE");
            Click(Menu("SelectSectionButton").transform.position);
            // Right after the click the menu's input blocker refuses input while the animation
            // plays; 0.6 seconds later it responds again.
            Assert.False(Find<MainMenu>().GetComponent<InputBlocker>().IsRespondable);
            UnityHost.Run(0.6f);

            Assert.True(Find<MainMenu>().GetComponent<InputBlocker>().IsRespondable);
            // The CE button of the section dialog leads to the bonus level.
            Click(Find<SelectSectionDialog>().transform.Find("CEButton"));
            // The difficulty dialog stands over the section dialog and takes the click.
            Click(Part(Find<DifficultySettingsDialog>(), "advancedButton"));
            // Only one difficulty dialog exists, so the click on its advanced button did not open
            // a second one through the section dialog below.
            Assert.Single(Object.FindObjectsOfType<DifficultySettingsDialog>());
            Click(Part(Find<DifficultySettingsDialog>(), "okButton"));
            Assert.Equal(Menus.BonusLevel, SceneManager.GetActiveScene().name);
            Assert.Equal("ADVANCED", Game.Settings.DifficultyMode.Name);
            // The advanced preset sets the hint's recharge time to 60 seconds in the started
            // level.
            Assert.Equal(60, GameObject.Find("Hint").GetComponent<RechargingControl>().FillTime);
        }

        /// <summary>
        /// Opens the difficulty dialog from section select, where casual is the preset shown as
        /// pressed.
        /// </summary>
        [Fact]
        public void DifficultyPresetsAndCustomValuesAreAppliedAndSavedIntoThePlayer()
        {
            BootMenuWithProfile();
            Click(Menu("SelectSectionButton"));
            Click(Find<SelectSectionDialog>().transform.Find("CEButton"));
            var dialog = Find<DifficultySettingsDialog>();
            Assert.Equal(Button.ButtonState.Pressed, Part(dialog, "casualButton").State);
            Assert.Equal("Hint recharge: 30 s", ((Text)SceneFile.Get(dialog, "hintSliderLabel")).text);

            Click(Part(dialog, "hardButton"));
            // Choosing a preset changes the game's difficulty at once, before OK is pressed.
            Assert.Equal("HARD", Game.Settings.DifficultyMode.Name);
            // The dialog shows the chosen mode pressed; the pointer leaving keeps it so.
            MouseAt(Vector3.zero, false);
            Assert.Equal(Button.ButtonState.Pressed, Part(dialog, "hardButton").State);
            Assert.False(Toggle(dialog, "glintToggle").isOn);
            Assert.Equal("Hint recharge: 120 s", ((Text)SceneFile.Get(dialog, "hintSliderLabel")).text);

            // Setting a slider or toggle directly changes the values away from any preset. The
            // mode then has no name and the custom button shows as pressed.
            Slider(dialog, "hintSlider").value = 90;
            Toggle(dialog, "glintToggle").isOn = true;
            Assert.Null(Game.Settings.DifficultyMode.Name);
            Assert.Equal(Button.ButtonState.Pressed, Part(dialog, "customButton").State);
            Assert.Equal(Button.ButtonState.Idle, Part(dialog, "hardButton").State);
            Assert.Equal("Hint recharge: 90 s", ((Text)SceneFile.Get(dialog, "hintSliderLabel")).text);

            Click(Part(dialog, "okButton"));
            var saved = new DictionaryFile();
            saved.LoadFromFile(PlayerDB.Instance.CurrentPlayer.DataFileName);
            // The saved array is compared element by element, so any change to how the difficulty
            // is stored must update this expectation.
            Assert.Equal(new[] { 1, 1, 0, 1, 1, 90, 1, 120 }, saved.GetIntArrayValue("GAME.DIFFICULTY", null));
            Assert.Equal(Menus.BonusLevel, SceneManager.GetActiveScene().name);
            // The custom hint time of 90 and the skip time of 120 reach the started level's
            // recharging controls, and the glint toggle turns the glint manager on.
            Assert.Equal(90, GameObject.Find("Hint").GetComponent<RechargingControl>().FillTime);
            Assert.Equal(120, GameObject.Find("Skip").GetComponent<RechargingControl>().FillTime);
            Assert.True(Find<GlintManager>().IsActive);
            Assert.Empty(exceptions);
        }

        [Fact]
        public void CancelRestoresTheDifficultyAndReturnsToTheOptions()
        {
            BootMenuWithProfile();
            Click(Menu("OptionsButton"));
            var options = Find<OptionsDialog>();
            Click(Part(options, "changeModeButton"));
            // The options dialog is hidden while the difficulty dialog is open and comes back when
            // the difficulty dialog closes.
            Assert.False(options.gameObject.activeSelf);
            Click(Part(Find<DifficultySettingsDialog>(), "hardButton"));
            Click(Part(Find<DifficultySettingsDialog>(), "cancelButton"));

            // Cancel puts back the casual mode that was in effect before hard was picked and saves
            // no difficulty key into the player data.
            Assert.Equal("CASUAL", Game.Settings.DifficultyMode.Name);
            Assert.Null(Find<DifficultySettingsDialog>());
            Assert.True(options.gameObject.activeSelf);
            Assert.False(PlayerDB.Data.HasKey("GAME.DIFFICULTY"));
        }
    
        static DictionaryFile SettingsFile()
        {
            // Reads the file from disk on each call, so assertions see what was written, not the
            // values held in memory.
            var file = new DictionaryFile();
            file.LoadFromFile(DataStorage.Instance.GetSystemSettingsFile());
            return file;
        }

        [Fact]
        public void OptionsSetTheVolumesAndCursorAndOKWritesSettingsThatARestartReads()
        {
            BootMenuWithProfile();
            Click(Menu("OptionsButton"));
            var dialog = Find<OptionsDialog>();
            // The music volume in the settings file starts at 0.5 here.
            Assert.Equal(0.5f, SettingsFile().GetValue("MusicVolume", 0f));

            // Pressed as a player presses them: the slider at three quarters of its width, the toggles once each.
            Click(Slider(dialog, "musicVolumeSlider").transform.position + new Vector3(0.45f, 0));
            // The click lands 0.45 units right of the slider's position, which the next assertion
            // expects to be three quarters of its range.
            float chosen = Slider(dialog, "musicVolumeSlider").value;
            Assert.Equal(0.75f, chosen, 3);
            // Moving the music slider plays the dialog's test music.
            Assert.True(((AudioSource)SceneFile.Get(dialog, "testMusic")).isPlaying);
            Click(Toggle(dialog, "customCursorToggle"));
            Click(Toggle(dialog, "fullScreenToggle"));
            float volume;
            Game.Settings.MainAudioMixer.GetFloat("MusicVolume", out volume);
            // The mixer's music parameter changes as soon as the slider moves, before OK is
            // pressed.
            Assert.Equal(9.69f, volume, 2);
            Assert.False(Game.Cursor.IsCustom);
            Assert.False(Game.Cursor.FindCursor("CursorDefault").custom.activeSelf);
            // With the custom cursor off, the default cursor's custom object is hidden and the OS
            // cursor is set.
            Assert.Same(Game.Cursor.FindCursor("CursorDefault").osCursor, Cursor.current);
            // The fullscreen toggle takes effect on OK. The finally block switches fullscreen back
            // on even if an assertion fails, so later tests do not run windowed.
            try
            {
                Click(Part(dialog, "okButton"));
                Assert.False(Screen.fullScreen);
            }
            finally
            {
                Screen.fullScreen = true;
            }

            Assert.Equal(chosen, SettingsFile().GetValue("MusicVolume", 0f));
            Assert.False(SettingsFile().GetValue("CustomCursor", true));
            Assert.Null(Find<OptionsDialog>());
            // A restart reads the volume and the cursor choice back from the settings file.
            FreshStart();
            Assert.Equal(chosen, Game.Settings.SystemSettings.MusicVolume);
            Assert.False(Game.Cursor.IsCustom);
        }

        [Fact]
        public void OptionsCancelReloadsTheSettings()
        {
            BootMenuWithProfile();
            Click(Menu("OptionsButton"));
            var dialog = Find<OptionsDialog>();
            // The sound volume is set straight on the slider; the mixer applies -80 for it at
            // once, and the test sound plays.
            Slider(dialog, "soundVolumeSlider").value = 0;
            float volume;
            Game.Settings.MainAudioMixer.GetFloat("SoundVolume", out volume);
            Assert.Equal(-80, volume);
            Assert.True(((AudioSource)SceneFile.Get(dialog, "testSound")).isPlaying);
            // Cancel reloads the saved settings: the volume returns to 0.5 and the mixer leaves
            // -80.
            Click(Part(dialog, "cancelButton"));

            Assert.Equal(0.5f, Game.Settings.SystemSettings.SoundVolume);
            Game.Settings.MainAudioMixer.GetFloat("SoundVolume", out volume);
            Assert.NotEqual(-80, volume);
        }
    
        /// <summary>
        /// A new profile gets the difficulty dialog on Play, and its OK starts the default level.
        /// </summary>
        void PlayLevel()
        {
            BootMenuWithProfile();
            Click(Menu("PlayButton"));
            Click(Part(Find<DifficultySettingsDialog>(), "okButton"));
        }

        [Fact]
        public void InGameMenuContinuesShowsOptionsAndHelpAndQuitsToTheMainMenu()
        {
            PlayLevel();
            Assert.True(Playfield.Current.IsActive);
            Click(Menu("MenuButton"));
            Click(Part(Find<InGameMenu>(), "continueButton"));
            Assert.Null(Find<InGameMenu>());

            // Quitting while the nanny's comics shows.
            Click(GameObject.Find("nanny").transform);
            Click(GameObject.Find("link_story_ho").transform);
            Assert.Equal("Comics", Panel.Instance.CurrentMode.Name);
            Click(Menu("MenuButton"));
            Click(Part(Find<InGameMenu>(), "optionsButton"));
            // Closing the options and the help each lead back to the in-game menu, which the
            // following Find calls rely on.
            Click(Part(Find<OptionsDialog>(), "okButton"));
            Click(Part(Find<InGameMenu>(), "helpButton"));
            Click(Part(Find<HelpDialog>(), "okButton"));
            Click(Part(Find<InGameMenu>(), "quitButton"));
            Assert.Equal("Quit to the main menu?", ((Text)SceneFile.Get(Find<YesNoDialog>(), "textField")).text);
            // Answering no keeps the in-game menu open, so quit is pressed again and confirmed
            // with yes.
            Click(Part(Find<YesNoDialog>(), "noButton"));
            Click(Part(Find<InGameMenu>(), "quitButton"));
            Click(Part(Find<YesNoDialog>(), "yesButton"));

            Assert.Equal(Menus.MainMenu, SceneManager.GetActiveScene().name);
            // Quitting to the main menu removes the panel and the playfield.
            Assert.Null(Panel.Instance);
            Assert.Null(Playfield.Current);
            Assert.Empty(exceptions);
        }

        [Fact]
        public void MenuButtonDoesNothingWhileThePlayfieldIsBlocked()
        {
            PlayLevel();
            // A single block on the playfield's input blocker is enough to stop the menu button
            // from opening the in-game menu.
            Playfield.Current.InputBlocker.AddBlock();
            Click(Menu("MenuButton"));
            Assert.Null(Find<InGameMenu>());
        }
    
        [Fact]
        public void ExitAsksAndQuitsOnYes()
        {
            BootMenuWithProfile();
            Click(Menu("ExitButton"));
            Assert.Equal("Quit the game?", ((Text)SceneFile.Get(Find<YesNoDialog>(), "textField")).text);
            Click(Part(Find<YesNoDialog>(), "noButton"));
            // The host only records the request to quit, so the test keeps running after a yes.
            Assert.False(UnityHost.QuitRequested);

            Click(Menu("ExitButton"));
            Click(Part(Find<YesNoDialog>(), "yesButton"));
            Assert.True(UnityHost.QuitRequested);
        }
    
        [Fact]
        public void TheFadeLiesUnderTheTopModalWindowTakesItsClicksAndGoesWithTheLast()
        {
            BootMenuWithProfile();
            var fade = Find<Fade>();
            var sprite = fade.GetComponent<SpriteRenderer>();
            // No fade shows on the bare menu; opening the profile list brings it in at sorting
            // order 35.
            Assert.False(fade.IsActive);
            Click(Find<ChangePlayerButton>());
            var list = Find<PlayerListDialog>();
            Assert.True(fade.IsActive);
            Assert.Equal(35, sprite.sortingOrder);
            Click(Part(list, "deleteButton"));
            // A yes/no dialog over the list moves the fade onto the dialog layer at order 85,
            // between the two dialogs.
            Assert.Equal(Menus.DialogLayer, sprite.sortingLayerName);
            Assert.Equal(85, sprite.sortingOrder);

            // The list lies under the fade now, which takes the click on its delete button.
            var delete = Part(list, "deleteButton");
            // The pointer hit test over the list's delete button returns the fade, so the click
            // goes to the fade and opens no second yes/no dialog.
            Assert.Same(fade.gameObject, InputDispatcher.Instance.FindHitInfo(Camera.main.WorldToScreenPoint(delete.transform.position)).GameObject);
            Click(delete);
            Assert.Single(Object.FindObjectsOfType<YesNoDialog>());

            Click(Part(Find<YesNoDialog>(), "noButton"));
            Assert.True(fade.IsActive);
            // Closing the top dialog drops the fade back under the list. Closing the last dialog
            // turns the fade off, and the list can be opened again.
            Assert.Equal(35, sprite.sortingOrder);
            Click(Part(list, "okButton"));
            Assert.Null(Find<PlayerListDialog>());
            Assert.False(fade.IsActive);
            Click(Find<ChangePlayerButton>());
            Assert.NotNull(Find<PlayerListDialog>());
        }

        [Fact]
        public void PanelModesBringTheirElementsInAndTakeTheOthersOut()
        {
            PlayLevel();
            // These objects are held across the scene changes below and checked in each panel
            // mode.
            var inventory = GameObject.Find("Inventory");
            var help = GameObject.Find("MinigamePanel");
            var skip = GameObject.Find("Skip");
            Assert.Equal("Quest", Panel.Instance.CurrentMode.Name);
            Assert.True(inventory.IsRespondable());
            Assert.False(help.IsVisible());
            Assert.False(skip.IsRespondable());

            // A minigame scene puts the panel in its mode: its help comes in, the inventory goes out.
            Game.Instance.LoadScene(MinigameScenes.Swapper);
            // Steps for up to 30 frames until the panel switches mode; if it never does, the next
            // assertion fails.
            for (int frame = 0; frame < 30 && Panel.Instance.CurrentMode.Name != "Minigame"; frame++) UnityHost.Step();
            Assert.Equal("Minigame", Panel.Instance.CurrentMode.Name);
            Assert.True(help.IsVisible());
            // Right after the switch the help is visible but does not yet respond. After half a
            // second it has moved into place and responds, while the inventory has moved out and
            // is hidden.
            Assert.False(help.IsRespondable());
            Assert.False(inventory.IsRespondable());
            UnityHost.Run(0.5f);
            Assert.Equal(-4.3f, help.transform.localPosition.y, 3);
            Assert.True(help.IsRespondable());
            Assert.Equal(-6, inventory.transform.localPosition.y, 3);
            Assert.False(inventory.IsVisible());
            // The skip responds in the minigame mode only, and loses that again back in the quest
            // mode.
            Assert.True(skip.IsRespondable());

            Game.Instance.LoadScene(Menus.DefaultLevel);
            UnityHost.Run(0.5f);
            Assert.Equal("Quest", Panel.Instance.CurrentMode.Name);
            Assert.True(inventory.IsRespondable());
            Assert.False(help.IsVisible());
            Assert.False(skip.IsRespondable());
        }

        static void MouseAt(Vector3 world, bool pressed)
        {
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(world));
            UnityHost.SetMouseButton(0, pressed);
            // One frame is stepped, so each call is a single pointer state. A press at one
            // position followed by a release there makes a click.
            UnityHost.Step();
        }

        [Fact]
        public void TheMouseReachesTheTopmostRespondableObjectAndItsParentsHearOfTheClick()
        {
            PlayBonusLevel();
            Click(GameObject.Find("ToTable").transform);
            // Clicking the link moves the playfield to the panel scene's playfield container.
            Assert.Equal(PanelScene.Playfield, Playfield.Current.ContainerID);
            int playfieldClicks = 0;
            Panel.Instance.PlayfieldClick += (sender, e) => playfieldClicks++;

            // The panel's menu button lies over the table's background and takes the pointer.
            var button = Menu("MenuButton");
            MouseAt(button.transform.position, false);
            Assert.Equal(Button.ButtonState.Focused, button.State);
            // Hover, press and release are checked frame by frame: focused on hover, pressed while
            // down, and the release opens the in-game menu.
            MouseAt(button.transform.position, true);
            Assert.Equal(Button.ButtonState.Pressed, button.State);
            MouseAt(button.transform.position, false);
            Assert.NotNull(Find<InGameMenu>());
            // The click on the button does not reach the playfield beneath it.
            Assert.Equal(0, playfieldClicks);
            Click(Part(Find<InGameMenu>(), "continueButton"));
            // After the menu closes, the button falls back to idle.
            Assert.Equal(Button.ButtonState.Idle, button.State);

            // The skip is out of use on a quest scene: a click on it reaches the table below.
            var skip = Find<SkipButton>();
            // The skip does not respond in a quest scene, so the click falls through to the
            // playfield and its state stays idle.
            Click(skip);
            Assert.Equal(1, playfieldClicks);
            Assert.Equal(Button.ButtonState.Idle, skip.GetComponent<Button>().State);
        }

        [Fact]
        public void TheCursorAndTheTooltipFollowTheObjectUnderThePointer()
        {
            PlayBonusLevel();
            var tooltip = Find<TextTooltip>();
            Assert.Equal("CursorDefault", Game.Cursor.CurrentCursorName);
            Assert.False(tooltip.IsVisible);

            // A point 0.3 units right of the link's centre is still over the link; the tooltip's x
            // then matches this point, not the link's centre.
            var link = GameObject.Find("ToTable").transform.position + new Vector3(0.3f, 0);
            MouseAt(link, false);
            UnityHost.Run(0.1f);
            Assert.Equal("CursorUp", Game.Cursor.CurrentCursorName);
            // Changing the cursor swaps which cursor's custom object is active.
            Assert.True(Game.Cursor.FindCursor("CursorUp").custom.activeSelf);
            Assert.False(Game.Cursor.FindCursor("CursorDefault").custom.activeSelf);
            Assert.True(tooltip.IsVisible);
            Assert.Equal(link.x, tooltip.transform.position.x, 3);

            // A point with nothing under it brings back the default cursor and hides the tooltip.
            MouseAt(new Vector3(0, 4.5f), false);
            UnityHost.Run(0.1f);
            Assert.Equal("CursorDefault", Game.Cursor.CurrentCursorName);
            Assert.False(tooltip.IsVisible);
        }

        [Fact]
        public void ANewProfileIsRefusedPastTheMaximum()
        {
            BootMenuWithProfile();
            // Together with "Player", this makes seven profiles before the new button is pressed.
            for (int i = 2; i <= 7; i++)
                PlayerDB.Instance.AddPlayerByName("Player" + i, false);
            Click(Find<ChangePlayerButton>());
            Click(Part(Find<PlayerListDialog>(), "newButton"));

            // Past the limit, the name dialog does not open. A message shows instead, and after OK
            // the profile list is back.
            Assert.Null(Find<EnterPlayerNameDialog>());
            Assert.Equal("No more profiles can be created.", ((Text)SceneFile.Get(Find<OKDialog>(), "textField")).text);
            Click(Find<OKDialog>().GetComponentInChildren<Button>());
            Assert.NotNull(Find<PlayerListDialog>());
        }

        [Fact]
        public void ACorruptedProfileIsRemovedWhenTheListOpens()
        {
            BootMenuWithProfile();
            PlayerDB.Instance.AddPlayerByName("Anna", false);
            // Overwrites the profile's data file with text that cannot be read as profile data.
            File.WriteAllText(PlayerDB.Instance.GetPlayer("Anna").DataFileName, "broken");
            Click(Find<ChangePlayerButton>());

            // Opening the list checks each profile, removes the unreadable one with a message and
            // leaves the good one.
            Assert.Equal("Corrupted profiles were removed.", ((Text)SceneFile.Get(Find<OKDialog>(), "textField")).text);
            Assert.Equal(new[] { "Player" }, PlayerDB.Instance.GetPlayerNames());
            Click(Find<OKDialog>().GetComponentInChildren<Button>());
            Assert.NotNull(Find<PlayerListDialog>());
        }
    }
}
