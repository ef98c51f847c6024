// Part of the Unity player stand-in: the "MainMenu" scene, a minimal level scene and the dialog prefabs
// ("NamedPrefabs/<Type>") the menus open, written as code (scenes and prefabs are engine assets). Each
// button sits on its own child object with a sprite and a BoxCollider2D, so that the pointer can hit it.
using System.Collections.Generic;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    public static class Menus
    {
        public const string MainMenu = "MainMenu";
        // The first main scene of ManualContainerDB: where a new game starts.
        public const string DefaultLevel = "01_princess_room";
        // The first main scene of the bonus chapter (section "CE"), a scene of the panel's area.
        public const string BonusLevel = PanelScene.Room;
        public const string DialogLayer = "GameModals";

        public static void Register()
        {
            UnityHost.RegisterScene(MainMenu, BuildMainMenu);
            UnityHost.RegisterScene(DefaultLevel, Playfields.BuildPrincessRoom);
            // Each dialog stands above those it can be opened over.
            Dialog<OKDialog>(100, "textField", "Text", "OKButton", "Button");
            Dialog<YesNoDialog>(90, "textField", "Text", "yesButton", "Button", "noButton", "Button");
            Dialog<HelpDialog>(80, "okButton", "Button");
            Dialog<SelectSectionDialog>(30, "SEButton", "Button", "CEButton", "Button", "ExtraStoryButton", "Button");
            Dialog<InGameMenu>(20, "closeButton", "Button", "continueButton", "Button", "optionsButton", "Button",
                "helpButton", "Button", "quitButton", "Button");
            Dialog<EnterPlayerNameDialog>(70, "inputField", "InputField", "okButton", "Button", "cancelButton", "Button");
            Dialog<PlayerListDialog>(40, "dialogLineTemplate", "Line", "selection", "GameObject",
                "newButton", "Button", "okButton", "Button", "deleteButton", "Button");
            Dialog<DifficultySettingsDialog>(60, "tutorialToggle", "Toggle", "glintToggle", "Toggle", "hoHightlightToggle", "Toggle",
                "blackBarToggle", "Toggle", "hintToggle", "Toggle", "skipToggle", "Toggle",
                "hintSlider", "Slider", "skipSlider", "Slider", "hintSliderLabel", "HINT_RECHARGE_LABEL", "skipSliderLabel", "SKIP_RECHARGE_LABEL",
                "casualButton", "Button", "advancedButton", "Button", "hardButton", "Button", "customButton", "Button",
                "okButton", "Button", "cancelButton", "Button");
            Dialog<OptionsDialog>(50, "musicVolumeSlider", "Slider", "soundVolumeSlider", "Slider", "voiceVolumeSlider", "Slider",
                "fullScreenToggle", "Toggle", "customCursorToggle", "Toggle",
                "okButton", "Button", "cancelButton", "Button", "changeModeButton", "Button",
                "testMusic", "AudioSource", "testSound", "AudioSource", "testVoice", "AudioSource");
        }

        public static void BuildMainMenu()
        {
            var root = Object("MainMenu");
            var blocker = Add<InputBlocker>(root);
            Add<MainMenu>(root);
            Add<ChangePlayerButton>(MenuButton(root, "ChangePlayerButton", 0), "textField", Label(root, "PlayerName", null));
            Add<MMPlayButton>(MenuButton(root, "PlayButton", 1), "defaultLevel", DefaultLevel);
            var select = MenuButton(root, "SelectSectionButton", 2);
            Add<MMSelectSectionButton>(select, "animator", select.AddComponent<Animator>(), "triggerName", "Play",
                "delay", 0.5f, "inputBlocker", blocker);
            Add<OptionsButton>(MenuButton(root, "OptionsButton", 3));
            Add<MMExtraScreenButton>(MenuButton(root, "ExtrasButton", 4));
            Add<ExitButton>(MenuButton(root, "ExitButton", 5));
        }

        // A level as the player loads it: its Playfield (the container of the same name).
        /// <summary>The custom cursors of the GameCursor: the default one and those the code names.</summary>
        public static GameCursor.CursorType[] Cursors(Transform gameCursor)
        {
            var cursors = new List<GameCursor.CursorType>();
            foreach (var name in new[] { "CursorDefault", "CursorTool", "CursorGlass", "CursorHelp", "CursorUp", "CursorDown",
                "CursorLeft", "CursorRight", "CursorLeftUp", "CursorLeftDown", "CursorRightUp", "CursorRightDown" })
            {
                var custom = Object(name, gameCursor);
                custom.AddComponent<SpriteRenderer>().sortingLayerName = "Cursor";
                cursors.Add(new GameCursor.CursorType { name = name, custom = custom, osCursor = new Texture2D(32, 32) });
            }
            return cursors.ToArray();
        }

        static GameObject MenuButton(GameObject root, string name, int row)
        {
            return ButtonObject(root, name, new Vector3(0, 3 - row * 1.2f), "Default", 0);
        }

        public static GameObject ButtonObject(GameObject parent, string name, Vector3 position, string layer, int order)
        {
            var go = Object(name, parent.transform);
            go.transform.localPosition = position;
            var sprite = go.AddComponent<SpriteRenderer>();
            sprite.sortingLayerName = layer;
            sprite.sortingOrder = order;
            go.AddComponent<BoxCollider2D>();
            Add<Button>(go);
            return go;
        }

        static Text Label(GameObject parent, string name, string stringKey)
        {
            var go = Object(name, parent.transform);
            var text = go.AddComponent<Text>();
            if (stringKey != null) Add<LocalizableString>(go, "stringKey", stringKey);
            return text;
        }

        /// <summary>Registers the prefab "NamedPrefabs/T": a modal window at the given sorting order holding the
        /// parts its fields name (field, kind pairs; a kind other than the known ones is a label's string key;
        /// a capitalized name is a part that no field names).</summary>
        static void Dialog<T>(int order, params string[] parts) where T : Component
        {
            UnityHost.RegisterPrefab("NamedPrefabs/" + typeof(T).Name, root =>
            {
                Modal(root, order);
                var fields = new List<object>();
                int buttons = 0, widgets = 0;
                for (int i = 0; i < parts.Length; i += 2)
                {
                    var go = parts[i + 1] == "Button"
                        ? ButtonObject(root, parts[i], new Vector3(-6 + 1.5f * buttons++, -3), DialogLayer, order + 1)
                        : Object(parts[i], root.transform);
                    if (parts[i + 1] == "Toggle" || parts[i + 1] == "Slider")
                    {
                        // A widget row above the buttons, each with the rect the pointer presses.
                        go.transform.localPosition = new Vector3(-6 + 2 * widgets++, 0);
                        go.AddComponent<RectTransform>().sizeDelta = new Vector2(1.8f, 0.5f);
                    }
                    var part = Part(go, parts[i + 1], order + 1);
                    if (char.IsUpper(parts[i][0])) continue;
                    fields.Add(parts[i]);
                    fields.Add(part);
                }
                Add<T>(root, fields.ToArray());
                if (root.GetComponent<SelectSectionDialog>() != null)
                {
                    // The sections to choose from: a play button each, continuing the section or starting it.
                    Add<MMPlayButton>(root.transform.Find("SEButton").gameObject, "sectionID", "SE", "defaultLevel", DefaultLevel);
                    Add<MMPlayButton>(root.transform.Find("CEButton").gameObject, "sectionID", "CE", "defaultLevel", BonusLevel);
                    // The extra story: the section "CE0" of the container DB, whose end is "Extra_story_final_event".
                    Add<MMPlayButton>(root.transform.Find("ExtraStoryButton").gameObject, "sectionID", "CE0", "defaultLevel", Playfields.WeddingRoom);
                }
                OnValueChanged(root.GetComponent<OptionsDialog>(), "musicVolumeSlider", "OnMusicSliderChange",
                    "soundVolumeSlider", "OnSoundSliderChange", "voiceVolumeSlider", "OnVoiceSliderChange",
                    "customCursorToggle", "OnCustomCursorToggleChange");
                OnValueChanged(root.GetComponent<DifficultySettingsDialog>(), "tutorialToggle", "UpdateRechargeLabels",
                    "glintToggle", "UpdateRechargeLabels", "hoHightlightToggle", "UpdateRechargeLabels",
                    "blackBarToggle", "UpdateRechargeLabels", "hintToggle", "UpdateRechargeLabels", "skipToggle", "UpdateRechargeLabels",
                    "hintSlider", "UpdateRechargeLabels", "skipSlider", "UpdateRechargeLabels");
            });
        }

        /// <summary>Makes the dialog a modal window: its background at the given sorting order, under which
        /// the fade lies and takes the clicks behind it.</summary>
        public static void Modal(GameObject root, int order)
        {
            var sprite = root.AddComponent<SpriteRenderer>();
            sprite.sortingLayerName = DialogLayer;
            sprite.sortingOrder = order;
            Add<ModalWindow>(root);
        }

        /// <summary>The dialog's persistent calls on its widgets' value-changed events (widget field, method pairs).</summary>
        static void OnValueChanged(Component dialog, params string[] calls)
        {
            if (dialog == null) return;
            for (int i = 0; i < calls.Length; i += 2)
            {
                var widget = Get(dialog, calls[i]);
                var call = (UnityAction)System.Delegate.CreateDelegate(typeof(UnityAction), dialog, calls[i + 1]);
                UnityEventTools.AddVoidPersistentListener(widget is Toggle ? ((Toggle)widget).onValueChanged : (UnityEventBase)((Slider)widget).onValueChanged, call);
            }
        }

        static object Part(GameObject go, string kind, int order)
        {
            switch (kind)
            {
                case "Button": return go.GetComponent<Button>();
                case "Text": return go.AddComponent<Text>();
                case "Toggle": return go.AddComponent<Toggle>();
                case "Slider": return Slider(go);
                case "AudioSource":
                    var source = go.AddComponent<AudioSource>();
                    source.clip = AudioClip.Create(go.name, 44100, 1, 44100, false);
                    return source;
                case "GameObject": return go;
                case "InputField": return Add<InputField>(go, "textComponent", Label(go, "Text", null));
                case "Line":
                    // The profile line template: a line of the list that the pointer selects.
                    go.transform.localPosition = new Vector3(0, 3);
                    var sprite = go.AddComponent<SpriteRenderer>();
                    sprite.sortingLayerName = DialogLayer;
                    sprite.sortingOrder = order;
                    go.AddComponent<BoxCollider2D>().size = new Vector2(4, 0.4f);
                    return Add<PlayerListDialogLine>(go, "textField", go.AddComponent<Text>());
                default:
                    Add<LocalizableString>(go, "stringKey", kind);
                    return go.AddComponent<Text>();
            }
        }

        // Recharge time sliders run in seconds; the volume sliders from 0 to 1.
        static Slider Slider(GameObject go)
        {
            var slider = go.AddComponent<Slider>();
            if (!go.name.Contains("Volume"))
            {
                slider.minValue = 10;
                slider.maxValue = 180;
            }
            return slider;
        }
    }
}
