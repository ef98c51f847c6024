// Part of the Unity player stand-in: the testers' tools of the "Game" scene, written as code (scenes are
// engine assets): the cheat selector, the cheats, the debug windows and saves, the section switcher and
// the auto player. BuildTargetCheatSelector turns "All debug" off outside Internal builds and, in Beta
// builds, "Internal debug" too and "All debug" for players not on its list.
using UnityEngine;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    public static class DebugTools
    {
        public const KeyCode HelpKey = KeyCode.F1, InformationKey = KeyCode.D, SavesKey = KeyCode.F2,
            ToolFindKey = KeyCode.F3, MapKey = KeyCode.F6, VideoKey = KeyCode.F7, AutoPlayerKey = KeyCode.F8;
        public static readonly string[] BetaTesters = { "QA" };

        /// <summary>Builds the tools under the Game object; returns the CheatsController that Game refers to.</summary>
        public static CheatsController Build(Transform game)
        {
            var root = Object("Debug", game);
            var all = Object("All debug", root.transform);
            var cheats = Add<CheatsController>(Object("CheatsController", all.transform));
            Add<DebugHelp>(Object("DebugHelp", all.transform), "componentHelp", new[] { "F1 - This help.", "D - Information." });
            Window<DebugHelpWindow>(all, "Help", HelpKey, 1, "helpComponentsRoot", all);
            Window<DebugInformationWindow>(all, "Information", InformationKey, 2);
            var saveManager = Add<DebugSaveManager>(Object("DebugSaveManager", all.transform));
            var internals = Object("Internal debug", all.transform);
            Add<DebugHelp>(Object("DebugHelp", internals.transform), "componentHelp", new[]
            {
                "F2 - Saves.", "F3 - Tool find.", "F6 - Map.", "F7 - Video information.", "F8 - Auto player.",
                "F5 - Quick save, F9 - quick load, Ctrl+F9 - reload the main save, F10 - reload the scene.",
                "F4 - Next game section (main menu only).",
            });
            Window<DebugSaveWindow>(internals, "Saves", SavesKey, 3, "debugSaveManager", saveManager);
            Window<DebugToolFindWindow>(internals, "Tool find", ToolFindKey, 4);
            Window<DebugMap>(internals, "Map", MapKey, 5);
            Window<DebugVideoInformationWindow>(internals, "Video information", VideoKey, 6);
            Add<DebugSectionSwitcher>(Object("DebugSectionSwitcher", internals.transform),
                "eventsToComplete", new[] { "SE_final_event", "CE_final_event", "Extra_story_final_event" },
                "workOnlyIfObjectExist", "MainMenu");
            var autoPlayer = Add<AutoPlayer>(Object("AutoPlayer", internals.transform));
            Window<AutoPlayerControlWindow>(internals, "Auto player", AutoPlayerKey, 7, "autoPlayer", autoPlayer);
            Add<BuildTargetCheatSelector>(root,
                "allowedUsersInBetaBuilds", BetaTesters,
                "allDebugObjects", all,
                "internalDebugObjects", internals,
                "cheatsController", cheats);
            return cheats;
        }

        static void Window<T>(GameObject parent, string header, KeyCode key, int id, params object[] fields) where T : DebugWindow
        {
            var window = Add<T>(Object(typeof(T).Name, parent.transform),
                "windowHeader", header, "openCloseKeyCode", key, "windowId", id, "windowRect", new Rect(10, 10, 400, 300));
            Set(window, fields);
        }
    }
}
