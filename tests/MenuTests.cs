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
        protected readonly System.Collections.Generic.List<string> exceptions = new System.Collections.Generic.List<string>();

        public MenuTests()
        {
            Application.logMessageReceived += (message, trace, type) =>
            {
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
            exceptions.Clear();
        }

        static void LoadMenu()
        {
            SceneManager.LoadScene(Menus.MainMenu);
            UnityHost.Run(0.6f);
        }

        // A menu with one profile, "Player", created through the first-run dialog.
        void BootMenuWithProfile()
        {
            BootMenu();
            Click(Part(Find<EnterPlayerNameDialog>(), "okButton"));
        }

        static T Find<T>() where T : Object
        {
            return Object.FindObjectOfType<T>();
        }

        static Button Part(Component dialog, string field)
        {
            return (Button)SceneFile.Get(dialog, field);
        }

        // Points at the object, presses and releases the left button, and lets a fade finish.
        static void Click(Component target)
        {
            Click(target.transform.position);
            UnityHost.Run(0.6f);
        }

        static Button Menu(string name)
        {
            return GameObject.Find(name).GetComponent<Button>();
        }

        static void Type(EnterPlayerNameDialog dialog, string name)
        {
            ((InputField)SceneFile.Get(dialog, "inputField")).text = name;
        }

        [Fact]
        public void FirstRunAsksForANameAndCreatesTheProfileThenASecondOne()
        {
            BootMenu();
            var dialog = Find<EnterPlayerNameDialog>();
            Assert.NotNull(dialog);
            Click(Part(dialog, "okButton"));

            Assert.Equal("Player", PlayerDB.Instance.CurrentPlayerName);
            Assert.True(File.Exists(Path.Combine(PlayerDB.Instance.RootPath, "players_list.xml")));
            Assert.True(Directory.Exists(PlayerDB.Instance.CurrentPlayer.DirectoryName));

            Click(Find<ChangePlayerButton>());
            Click(Part(Find<PlayerListDialog>(), "newButton"));
            Type(Find<EnterPlayerNameDialog>(), "Anna");
            Click(Part(Find<EnterPlayerNameDialog>(), "okButton"));

            Assert.Equal(new[] { "Player", "Anna" }, PlayerDB.Instance.GetPlayerNames());
            Assert.Equal("Anna", PlayerDB.Instance.CurrentPlayerName);
            Assert.Equal("Anna", ((Text)SceneFile.Get(Find<ChangePlayerButton>(), "textField")).text);
            Assert.Empty(exceptions);
        }

        [Fact]
        public void AnExistingNameIsRefusedAndTheListComesBack()
        {
            BootMenuWithProfile();
            Click(Find<ChangePlayerButton>());
            Click(Part(Find<PlayerListDialog>(), "newButton"));
            Type(Find<EnterPlayerNameDialog>(), "PLAYER");
            Click(Part(Find<EnterPlayerNameDialog>(), "okButton"));

            Assert.Null(Find<EnterPlayerNameDialog>());
            Assert.Equal("A profile with this name already exists.", ((Text)SceneFile.Get(Find<OKDialog>(), "textField")).text);
            Click(Find<OKDialog>().GetComponentInChildren<Button>());
            Click(Part(Find<EnterPlayerNameDialog>(), "cancelButton"));

            Assert.NotNull(Find<PlayerListDialog>());
            Assert.Single(PlayerDB.Instance.GetPlayerNames());
        }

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

        [Fact]
        public void TheProfileListSelectsAndDeletesWithConfirmation()
        {
            BootMenuWithProfile();
            PlayerDB.Instance.AddPlayerByName("Anna");
            Click(Find<ChangePlayerButton>());
            var list = Find<PlayerListDialog>();
            Click(System.Array.Find(list.GetComponentsInChildren<PlayerListDialogLine>(), l => ((Text)SceneFile.Get(l, "textField")).text == "Player"));
            Click(Part(list, "okButton"));
            Assert.Equal("Player", PlayerDB.Instance.CurrentPlayerName);

            Click(Find<ChangePlayerButton>());
            Click(Part(Find<PlayerListDialog>(), "deleteButton"));
            Click(Part(Find<YesNoDialog>(), "noButton"));
            Click(Part(Find<PlayerListDialog>(), "deleteButton"));
            Click(Part(Find<YesNoDialog>(), "yesButton"));

            Assert.Equal(new[] { "Anna" }, PlayerDB.Instance.GetPlayerNames());
            Assert.Equal("Anna", PlayerDB.Instance.CurrentPlayerName);
            Assert.False(Directory.Exists(Path.Combine(PlayerDB.Instance.RootPath, "Player")));
            Assert.NotNull(Find<PlayerListDialog>());
        }

        [Fact]
        public void ACorruptedPlayersListIsRecreatedAndToldOf()
        {
            BootGameWithMenus();
            var list = Path.Combine(DataStorage.Instance.GetSavePath(), "players_list.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(list));
            File.WriteAllText(list, "<items><item>broken");
            FreshStart();
            LoadMenu();

            Assert.Equal("The profile is corrupted.", ((Text)SceneFile.Get(Find<OKDialog>(), "textField")).text);
            Assert.True(PlayerDB.Instance.IsEmpty);
            Click(Find<OKDialog>().GetComponentInChildren<Button>());
            Click(Part(Find<EnterPlayerNameDialog>(), "okButton"));
            Assert.Equal("Player", PlayerDB.Instance.CurrentPlayerName);
        }
    
        [Fact]
        public void PlayWithNoSavedLevelAsksTheDifficultyThenStartsTheDefaultLevel()
        {
            BootMenuWithProfile();
            Click(Menu("PlayButton"));
            Click(Part(Find<DifficultySettingsDialog>(), "okButton"));

            Assert.Equal(Menus.DefaultLevel, SceneManager.GetActiveScene().name);
            Assert.Equal(Menus.DefaultLevel, Playfield.Current.ContainerID);
            Assert.Equal(Menus.DefaultLevel, PlayerDB.Instance.CurrentPlayer.GetLastLoadedLevelName("SE"));
            Assert.NotNull(PlayerDB.Data.GetIntArrayValue("GAME.DIFFICULTY", null));
        }

        [Fact]
        public void PlayContinuesTheSavedLevel()
        {
            BootMenuWithProfile();
            PlayerDB.Instance.CurrentPlayer.SetLastLoadedLevelName(Menus.BonusLevel, "CE");
            Click(Menu("PlayButton"));

            Assert.Null(Find<DifficultySettingsDialog>());
            Assert.Equal(Menus.BonusLevel, SceneManager.GetActiveScene().name);
        }

        static Toggle Toggle(Component dialog, string field)
        {
            return (Toggle)SceneFile.Get(dialog, field);
        }

        static Slider Slider(Component dialog, string field)
        {
            return (Slider)SceneFile.Get(dialog, field);
        }

        [Fact]
        public void SectionSelectPlaysTheAnimationThenStartsTheChosenSectionOnTheChosenDifficulty()
        {
            BootMenuWithProfile();
            PlayerDB.Instance.CurrentPlayer.SetLastLoadedLevelName(Menus.DefaultLevel, "SE");
            Click(Menu("SelectSectionButton").transform.position);
            Assert.False(Find<MainMenu>().GetComponent<InputBlocker>().IsRespondable);
            UnityHost.Run(0.6f);

            Assert.True(Find<MainMenu>().GetComponent<InputBlocker>().IsRespondable);
            Click(Find<SelectSectionDialog>().transform.Find("CEButton"));
            // The difficulty dialog stands over the section dialog and takes the click.
            Click(Part(Find<DifficultySettingsDialog>(), "advancedButton"));
            Assert.Single(Object.FindObjectsOfType<DifficultySettingsDialog>());
            Click(Part(Find<DifficultySettingsDialog>(), "okButton"));
            Assert.Equal(Menus.BonusLevel, SceneManager.GetActiveScene().name);
            Assert.Equal("ADVANCED", Game.Settings.DifficultyMode.Name);
            Assert.Equal(60, GameObject.Find("Hint").GetComponent<RechargingControl>().FillTime);
        }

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
            Assert.Equal("HARD", Game.Settings.DifficultyMode.Name);
            Assert.False(Toggle(dialog, "glintToggle").isOn);
            Assert.Equal("Hint recharge: 120 s", ((Text)SceneFile.Get(dialog, "hintSliderLabel")).text);

            Slider(dialog, "hintSlider").value = 90;
            Toggle(dialog, "glintToggle").isOn = true;
            Assert.Null(Game.Settings.DifficultyMode.Name);
            Assert.Equal(Button.ButtonState.Pressed, Part(dialog, "customButton").State);
            Assert.Equal(Button.ButtonState.Idle, Part(dialog, "hardButton").State);
            Assert.Equal("Hint recharge: 90 s", ((Text)SceneFile.Get(dialog, "hintSliderLabel")).text);

            Click(Part(dialog, "okButton"));
            var saved = new DictionaryFile();
            saved.LoadFromFile(PlayerDB.Instance.CurrentPlayer.DataFileName);
            Assert.Equal(new[] { 1, 1, 0, 1, 1, 90, 1, 120 }, saved.GetIntArrayValue("GAME.DIFFICULTY", null));
            Assert.Equal(Menus.BonusLevel, SceneManager.GetActiveScene().name);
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
            Assert.False(options.gameObject.activeSelf);
            Click(Part(Find<DifficultySettingsDialog>(), "hardButton"));
            Click(Part(Find<DifficultySettingsDialog>(), "cancelButton"));

            Assert.Equal("CASUAL", Game.Settings.DifficultyMode.Name);
            Assert.Null(Find<DifficultySettingsDialog>());
            Assert.True(options.gameObject.activeSelf);
            Assert.False(PlayerDB.Data.HasKey("GAME.DIFFICULTY"));
        }
    
        static DictionaryFile SettingsFile()
        {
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
            Assert.Equal(0.5f, SettingsFile().GetValue("MusicVolume", 0f));

            // Pressed as a player presses them: the slider at three quarters of its width, the toggles once each.
            Click(Slider(dialog, "musicVolumeSlider").transform.position + new Vector3(0.45f, 0));
            float chosen = Slider(dialog, "musicVolumeSlider").value;
            Assert.Equal(0.75f, chosen, 3);
            Assert.True(((AudioSource)SceneFile.Get(dialog, "testMusic")).isPlaying);
            Click(Toggle(dialog, "customCursorToggle"));
            Click(Toggle(dialog, "fullScreenToggle"));
            float volume;
            Game.Settings.MainAudioMixer.GetFloat("MusicVolume", out volume);
            Assert.Equal(9.69f, volume, 2);
            Assert.False(Game.Cursor.IsCustom);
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
            Slider(dialog, "soundVolumeSlider").value = 0;
            float volume;
            Game.Settings.MainAudioMixer.GetFloat("SoundVolume", out volume);
            Assert.Equal(-80, volume);
            Assert.True(((AudioSource)SceneFile.Get(dialog, "testSound")).isPlaying);
            Click(Part(dialog, "cancelButton"));

            Assert.Equal(0.5f, Game.Settings.SystemSettings.SoundVolume);
            Game.Settings.MainAudioMixer.GetFloat("SoundVolume", out volume);
            Assert.NotEqual(-80, volume);
        }
    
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

            Click(Menu("MenuButton"));
            Click(Part(Find<InGameMenu>(), "optionsButton"));
            Click(Part(Find<OptionsDialog>(), "okButton"));
            Click(Part(Find<InGameMenu>(), "helpButton"));
            Click(Part(Find<HelpDialog>(), "okButton"));
            Click(Part(Find<InGameMenu>(), "quitButton"));
            Assert.Equal("Quit to the main menu?", ((Text)SceneFile.Get(Find<YesNoDialog>(), "textField")).text);
            Click(Part(Find<YesNoDialog>(), "noButton"));
            Click(Part(Find<InGameMenu>(), "quitButton"));
            Click(Part(Find<YesNoDialog>(), "yesButton"));

            Assert.Equal(Menus.MainMenu, SceneManager.GetActiveScene().name);
            Assert.Null(Panel.Instance);
            Assert.Null(Playfield.Current);
            Assert.Empty(exceptions);
        }

        [Fact]
        public void MenuButtonDoesNothingWhileThePlayfieldIsBlocked()
        {
            PlayLevel();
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
            Assert.False(UnityHost.QuitRequested);

            Click(Menu("ExitButton"));
            Click(Part(Find<YesNoDialog>(), "yesButton"));
            Assert.True(UnityHost.QuitRequested);
        }
    
        class FadeClickCounter : MonoBehaviour, IFadeClickListener
        {
            public int clicks;
            public void OnFadeClick() { clicks++; }
        }

        static ModalWindow Window(string layer, int order)
        {
            var go = SceneFile.Object("Window " + layer + order);
            var sprite = go.AddComponent<SpriteRenderer>();
            sprite.sortingLayerName = layer;
            sprite.sortingOrder = order;
            go.AddComponent<FadeClickCounter>();
            return SceneFile.Add<ModalWindow>(go);
        }

        [Fact]
        public void TheFadeLiesUnderTheTopModalWindowTakesItsClicksAndGoesWithTheLast()
        {
            BootMenuWithProfile();
            var fade = Find<Fade>();
            var sprite = fade.GetComponent<SpriteRenderer>();
            var ok = OKDialog.ShowMessage("REALLY_QUIT_GAME");
            ModalWindow low = null, high = null;
            UnityHost.Build(() => { low = Window("PlayfieldModals", 100); high = Window("GameModals", 110); });
            UnityHost.Run(0.6f);
            Assert.True(fade.IsActive);
            Assert.Equal("GameModals", sprite.sortingLayerName);
            Assert.Equal(105, sprite.sortingOrder);

            Object.Destroy(high.gameObject);
            UnityHost.Step();
            Assert.Equal(95, sprite.sortingOrder);
            Click(fade);
            Assert.Equal(0, low.GetComponent<FadeClickCounter>().clicks);

            Click(ok.GetComponentInChildren<Button>());
            Assert.Equal("PlayfieldModals", sprite.sortingLayerName);
            Assert.Equal(95, sprite.sortingOrder);
            UnityHost.SetMousePosition(new Vector3(1900, 1060));
            UnityHost.SetMouseButton(0, true);
            UnityHost.Step();
            UnityHost.SetMouseButton(0, false);
            Assert.Equal(1, low.GetComponent<FadeClickCounter>().clicks);

            Object.Destroy(low.gameObject);
            UnityHost.Run(0.6f);
            Assert.False(fade.IsActive);
            Click(Menu("ExitButton"));
            Assert.NotNull(Find<YesNoDialog>());
        }

        [Fact]
        public void PanelModesBringTheirElementsInAndTakeTheOthersOut()
        {
            BootMenuWithProfile();
            Panel panel = null;
            GameObject ho = null, quest = null;
            UnityHost.Build(() =>
            {
                var root = SceneFile.Object("Panel");
                panel = SceneFile.Add<Panel>(root);
                ho = SceneFile.Object("HOElement", root.transform);
                var available = SceneFile.Object("Available", root.transform);
                available.transform.localPosition = new Vector3(0, -4);
                var unavailable = SceneFile.Object("Unavailable", root.transform);
                unavailable.transform.localPosition = new Vector3(0, -6);
                var momentum = SceneFile.Object("Momentum", root.transform);
                momentum.transform.localPosition = new Vector3(0, -3.8f);
                SceneFile.Add<PanelElementAvailabilityController>(ho, "availableInModeNames", new[] { "HO", "Minigame" });
                SceneFile.Add<PanelElementMomentumMover>(ho, "availableAnchor", available.transform,
                    "unavailableAnchor", unavailable.transform, "momentumAnchor", momentum.transform);
                quest = SceneFile.Object("QuestElement", root.transform);
                SceneFile.Add<PanelElementAvailabilityController>(quest, "availableInModeNames", new[] { "Quest" });
                SceneFile.Add<PanelElementVisibilityChanger>(quest);
            });
            UnityHost.Step();
            Assert.Equal(-6, ho.transform.localPosition.y);
            Assert.False(ho.IsVisible());
            Assert.False(quest.IsVisible());

            panel.SetMode("HO");
            Assert.Equal("HO", panel.CurrentMode.Name);
            Assert.True(ho.IsVisible());
            Assert.False(ho.IsRespondable());
            UnityHost.Run(0.7f);
            Assert.Equal(-4, ho.transform.localPosition.y, 3);
            Assert.True(ho.IsRespondable());

            panel.SetMode("Quest", instantly: true);
            Assert.Equal(-6, ho.transform.localPosition.y);
            Assert.False(ho.IsVisible());
            Assert.True(quest.IsVisible());
            Assert.True(quest.IsRespondable());

            panel.SetMode("NoSuchMode");
            Assert.Equal("Quest", panel.CurrentMode.Name);
        }
    
        class Recorder : MonoBehaviour
        {
            public readonly System.Collections.Generic.List<string> got = new System.Collections.Generic.List<string>();
            void OnFocusIn() { got.Add("OnFocusIn"); }
            void OnFocusOut() { got.Add("OnFocusOut"); }
            void OnClickBegin() { got.Add("OnClickBegin"); }
            void OnClickEnd() { got.Add("OnClickEnd"); }
            void OnDescendantClickBegin() { got.Add("OnDescendantClickBegin"); }
            void OnPress() { got.Add("OnPress"); }
            void OnPressSkipButton() { got.Add("OnPressSkipButton"); }
        }

        static Recorder Target(string name, string layer, int order, Transform parent = null)
        {
            var go = SceneFile.Object(name, parent);
            go.transform.position = new Vector3(5, 2);
            var sprite = go.AddComponent<SpriteRenderer>();
            sprite.sortingLayerName = layer;
            sprite.sortingOrder = order;
            go.AddComponent<BoxCollider2D>().size = new Vector2(2, 2);
            return go.AddComponent<Recorder>();
        }

        static void MouseAt(float x, float y, bool pressed)
        {
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(new Vector3(x, y)));
            UnityHost.SetMouseButton(0, pressed);
            UnityHost.Step();
        }

        [Fact]
        public void TheMouseReachesTheTopmostObjectByLayerUnlessItIsBlocked()
        {
            BootMenuWithProfile();
            Recorder below = null, above = null, dialog = null;
            UnityHost.Build(() =>
            {
                below = Target("Below", "Panel", 100);
                dialog = SceneFile.Object("Dialog").AddComponent<Recorder>();
                above = Target("Above", "GameModals", 0, dialog.transform);
            });
            MouseAt(5.5f, 2, false);
            MouseAt(5.5f, 2, true);
            MouseAt(5.5f, 2, false);
            MouseAt(0, 0, false);
            Assert.Equal(new[] { "OnFocusIn", "OnClickBegin", "OnClickEnd", "OnFocusOut" }, above.got);
            Assert.Equal(new[] { "OnDescendantClickBegin" }, dialog.got);
            Assert.Empty(below.got);

            dialog.gameObject.AddComponent<InputBlocker>().AddBlock();
            MouseAt(5.5f, 2, false);
            MouseAt(5.5f, 2, true);
            Assert.Equal(new[] { "OnFocusIn", "OnClickBegin" }, below.got);
            Assert.Equal(4, above.got.Count);
        }

        [Fact]
        public void TheCursorAndTheTooltipFollowTheObjectUnderThePointer()
        {
            BootMenuWithProfile();
            TextTooltip tooltip = null;
            UnityHost.Build(() =>
            {
                var door = Target("Door", "Default", 0).gameObject;
                SceneFile.Add<CustomCursor>(door, "cursorName", "CursorHelp");
                SceneFile.Add<TooltipSource>(door, "stringKey", "REALLY_QUIT_GAME");
                var box = SceneFile.Object("Box", SceneFile.Object("Tooltip").transform);
                tooltip = SceneFile.Add<TextTooltip>(box.transform.parent.gameObject,
                    "UIText", SceneFile.Object("Text", box.transform).AddComponent<Text>(), "minX", -8f, "maxX", 8f);
            });
            UnityHost.Step();
            Assert.Equal("CursorDefault", Game.Cursor.CurrentCursorName);
            Assert.False(tooltip.IsVisible);

            MouseAt(5.5f, 2, false);
            UnityHost.Step();
            Assert.Equal("CursorHelp", Game.Cursor.CurrentCursorName);
            Assert.True(Game.Cursor.FindCursor("CursorHelp").custom.activeSelf);
            Assert.False(Game.Cursor.FindCursor("CursorDefault").custom.activeSelf);
            Assert.True(tooltip.IsVisible);
            Assert.Equal("Quit the game?", tooltip.Text);
            Assert.Equal(5.5f, tooltip.transform.position.x, 3);

            MouseAt(0, 0, false);
            UnityHost.Step();
            Assert.Equal("CursorDefault", Game.Cursor.CurrentCursorName);
            Assert.False(tooltip.IsVisible);

            Game.Cursor.IsCustom = false;
            UnityHost.Step();
            Assert.False(Game.Cursor.FindCursor("CursorDefault").custom.activeSelf);
            Assert.Same(Game.Cursor.FindCursor("CursorDefault").osCursor, Cursor.current);
        }
    
        [Fact]
        public void AButtonSendsItsPressMessageUpwardsAndKeepsAStateSetByCode()
        {
            BootMenuWithProfile();
            Recorder window = null;
            Button button = null;
            UnityHost.Build(() =>
            {
                window = SceneFile.Object("Window").AddComponent<Recorder>();
                button = Menus.ButtonObject(window.gameObject, "Skip", new Vector3(5, 2), "GameModals", 0).GetComponent<Button>();
                SceneFile.Set(button, "pressMessage", "OnPressSkipButton");
            });
            MouseAt(5, 2, false);
            Assert.Equal(Button.ButtonState.Focused, button.State);
            MouseAt(5, 2, true);
            Assert.Equal(Button.ButtonState.Pressed, button.State);
            MouseAt(5, 2, false);
            Assert.Equal(new[] { "OnDescendantClickBegin", "OnPress", "OnPressSkipButton" }, window.got);

            button.State = Button.ButtonState.Selected;
            MouseAt(5, 2, true);
            MouseAt(5, 2, false);
            MouseAt(0, 0, false);
            Assert.Equal(Button.ButtonState.Selected, button.State);
            Assert.Equal(4, window.got.Count);
        }

        [Fact]
        public void ANewProfileIsRefusedPastTheMaximum()
        {
            BootMenuWithProfile();
            for (int i = 2; i <= 7; i++)
                PlayerDB.Instance.AddPlayerByName("Player" + i, false);
            Click(Find<ChangePlayerButton>());
            Click(Part(Find<PlayerListDialog>(), "newButton"));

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
            File.WriteAllText(PlayerDB.Instance.GetPlayer("Anna").DataFileName, "broken");
            Click(Find<ChangePlayerButton>());

            Assert.Equal("Corrupted profiles were removed.", ((Text)SceneFile.Get(Find<OKDialog>(), "textField")).text);
            Assert.Equal(new[] { "Player" }, PlayerDB.Instance.GetPlayerNames());
            Click(Find<OKDialog>().GetComponentInChildren<Button>());
            Assert.NotNull(Find<PlayerListDialog>());
        }
    }
}
