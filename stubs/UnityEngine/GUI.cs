// Stand-in for the Unity engine: immediate-mode GUI. Nothing is drawn; what OnGUI shows is recorded in
// UnityHost.GUIShown, and a button reports a press that the host made by its text.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            UnityHost.GUIShown.Add(text);
            func(id);
            return clientRect;
        }
        /// <summary>
        /// Empty in this stub, so a window never moves; Unity makes this area drag the window.
        /// </summary>
        public static void DragWindow(Rect position) { }
        public static void Label(Rect position, string text) { UnityHost.GUIShown.Add(text); }
    }

    public sealed class GUILayoutOption
    {
    }

    public static class GUILayout
    {
        public static void Label(string text, params GUILayoutOption[] options) { UnityHost.GUIShown.Add(text); }
        public static bool Button(string text, params GUILayoutOption[] options)
        {
            UnityHost.GUIShown.Add(text);
            bool pressed = UnityHost.guiPressed == text;
            if (pressed) UnityHost.guiPressed = null;
            return pressed;
        }
        public static string TextField(string text, params GUILayoutOption[] options) { return TextField(text, int.MaxValue, options); }
        public static string TextField(string text, int maxLength, params GUILayoutOption[] options)
        {
            if (UnityHost.guiText == null) return text;
            text = UnityHost.guiText;
            UnityHost.guiText = null;
            return text;
        }
        /// <summary>
        /// Always returns value here; Unity returns the value the user drags the slider to.
        /// </summary>
        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) { return value; }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
        public static void FlexibleSpace() { }
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
    }

    public static class GUIUtility
    {
        /// <summary>
        /// Always 0 in this stub; Unity gives the ID of the control in use.
        /// </summary>
        public static int hotControl { get { return 0; } }
    }
}
