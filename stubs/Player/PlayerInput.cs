// Part of the Unity player stand-in: the player's mouse and keyboard. The start program reads its
// commands from standard input; the tests' fixture clicks through the same code. Input goes through
// Input as a device's would, so it reaches the game's own InputDispatcher.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using ObjectsExtensionMethods;
using UnityEngine;
using UnityEngine.UI;

namespace UnityPlayer
{
    public static class PlayerInput
    {
        /// <summary>Points at a world point, then presses and releases the left button, a frame each.</summary>
        public static void Click(Vector3 world)
        {
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(world));
            UnityHost.Step();
            UnityHost.SetMouseButton(0, true);
            UnityHost.Step();
            UnityHost.SetMouseButton(0, false);
            UnityHost.Step();
        }

        public static void Key(KeyCode key)
        {
            UnityHost.SetKey(key, true);
            UnityHost.Step();
            UnityHost.SetKey(key, false);
            UnityHost.Step();
        }

        /// <summary>Runs one command line: wait S, click NAME, key KEY, type TEXT, screen, focus on|off.</summary>
        public static void Run(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 2);
            string arg = parts.Length > 1 ? parts[1] : string.Empty;
            switch (parts[0])
            {
                case "wait": UnityHost.Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
                case "click": ClickNamed(arg); break;
                case "key": Key((KeyCode)Enum.Parse(typeof(KeyCode), arg, true)); break;
                case "type": Type(arg); break;
                case "screen": Console.Write(Screen()); break;
                case "focus": UnityHost.SetApplicationFocus(arg == "on"); UnityHost.Step(); break;
                case "": break;
                default: Console.WriteLine("Unknown command: " + line); break;
            }
        }

        // What screen lists by that name first; else an object by name or path, or a tool by its name (each tool's object is a "tool(Clone)"); else a button of a GUI window by its text.
        static void ClickNamed(string name)
        {
            var target = Roots().SelectMany(Clickable).FirstOrDefault(g => NameOf(g) == name) ?? GameObject.Find(name)
                ?? UnityEngine.Object.FindObjectsOfType<Tool>().Where(t => t.Name == name).Select(t => t.gameObject).FirstOrDefault();
            if (target != null) Click(target.transform.position);
            else if (UnityHost.GUIShown.Contains(name)) { UnityHost.PressGUIButton(name); UnityHost.Step(); }
            else Console.WriteLine("Nothing to click named " + name);
        }

        // Into the input field that is shown; else into a GUI window's text field.
        static void Type(string text)
        {
            var field = UnityEngine.Object.FindObjectOfType<InputField>();
            if (field != null) field.text = text;
            else UnityHost.TypeGUIText(text);
            UnityHost.Step();
        }

        /// <summary>Each active root object with its children that can be clicked now (shown, taking input, not behind a modal window's fade), then the texts shown.</summary>
        public static string Screen()
        {
            var shown = new StringBuilder("Screen:\n");
            foreach (var root in Roots())
                shown.AppendLine(("  " + root.name + ": " + string.Join(", ", Clickable(root).Select(NameOf).Distinct())).TrimEnd());
            var texts = UnityEngine.Object.FindObjectsOfType<Text>().Select(t => t.text).Concat(UnityHost.GUIShown)
                .Where(t => !string.IsNullOrEmpty(t));
            shown.AppendLine("  Texts: " + string.Join(" | ", texts));
            return shown.ToString();
        }

        static IEnumerable<GameObject> Roots() => UnityEngine.Object.FindObjectsOfType<GameObject>().Where(g => g.transform.parent == null);

        // What the pointer can hit, read without adding anything to the game: a sprite whose renderer is enabled, with a collider on a branch that takes input and above the fade, or a UI widget with its rect.
        static IEnumerable<GameObject> Clickable(GameObject root) => root.GetComponentsInChildren<Collider2D>().Select(c => c.gameObject)
            .Where(g => g.GetComponent<Renderer>() != null && g.GetComponent<Renderer>().enabled && g.IsGlobalRespondable() && (Fade.Instance == null || !Fade.Instance.IsOverObject(g)))
            .Concat(root.GetComponentsInChildren<Selectable>().Select(s => s.gameObject).Where(g => g.GetComponent<RectTransform>() != null))
            .Where(g => g != root);

        static string NameOf(GameObject g) => g.GetComponent<Tool>() != null ? g.GetComponent<Tool>().Name : g.name;
    }
}
