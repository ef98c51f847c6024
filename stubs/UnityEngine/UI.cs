// Stand-in for the Unity engine: UnityEngine.UI widgets and UnityEngine.Events, as plain state, and the
// editor's UnityEventTools that gives an event the persistent calls a scene or prefab file holds.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }

    // Lays characters out in one line with a fixed advance, as no font is rendered.
    public class TextGenerator
    {
        internal string text = string.Empty;
        internal float advance;
        public UICharInfo[] GetCharactersArray()
        {
            var chars = new UICharInfo[text.Length + 1];
            for (int i = 0; i < chars.Length; i++) { chars[i].cursorPos = new Vector2(i * advance, 0); chars[i].charWidth = advance; }
            return chars;
        }
    }

    public struct UICharInfo
    {
        public Vector2 cursorPos;
        public float charWidth;
    }
}

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
        public bool IsActive() { return isActiveAndEnabled; }
        public RectTransform rectTransform { get { return GetComponent<RectTransform>() ?? gameObject.AddComponent<RectTransform>(); } }
    }

    public class Text : Graphic
    {
        string value = string.Empty;
        public int fontSize { get; set; } = 14;
        public string text { get { return value; } set { this.value = value ?? string.Empty; } }
        // Width of the text laid out in one line: a fixed advance per character, as no font is rendered.
        public float preferredWidth { get { return value.Length * fontSize * 0.5f; } }
        public TextGenerator cachedTextGenerator
        {
            get { return new TextGenerator { text = value, advance = fontSize * 0.5f }; }
        }
    }

    public static class LayoutUtility
    {
        public static float GetPreferredWidth(RectTransform rect)
        {
            var text = rect.GetComponent<Text>();
            return text != null ? text.preferredWidth : rect.sizeDelta.x;
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        public void Select() { if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject); }
        // The pointer is over the widget: within its RectTransform's size around its position.
        internal bool IsUnder(Vector3 point)
        {
            var rect = GetComponent<RectTransform>();
            return rect != null && Mathf.Abs(point.x - transform.position.x) <= rect.sizeDelta.x / 2
                && Mathf.Abs(point.y - transform.position.y) <= rect.sizeDelta.y / 2;
        }
        internal virtual void OnPointerPress(Vector3 point) { }
    }

    public class Toggle : Selectable
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        bool on;
        // A new value is reported to the listeners.
        public bool isOn { get { return on; } set { if (on == value) return; on = value; onValueChanged.Invoke(on); } }
        internal override void OnPointerPress(Vector3 point) { isOn = !isOn; }
    }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        [SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();
        float current;
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1;
        public SliderEvent onValueChanged { get { return m_OnValueChanged; } }
        // A new value, clamped to the range, is reported to the listeners.
        public float value
        {
            get { return current; }
            set { var clamped = Mathf.Clamp(value, minValue, maxValue); if (current == clamped) return; current = clamped; m_OnValueChanged.Invoke(current); }
        }
        // The handle goes where the pointer is along the slider's width.
        internal override void OnPointerPress(Vector3 point)
        {
            float width = GetComponent<RectTransform>().sizeDelta.x;
            value = Mathf.Lerp(minValue, maxValue, (point.x - transform.position.x + width / 2) / width);
        }
    }

    public class InputField : Selectable
    {
        public Text textComponent;
        string value = string.Empty;
        // The field shows its text in its text component.
        public string text { get { return value; } set { this.value = value ?? string.Empty; if (textComponent != null) textComponent.text = this.value; } }
        public void ActivateInputField() { }
        // A selected field takes the keys.
        public bool isFocused { get { return EventSystem.current != null && EventSystem.current.currentSelectedGameObject == gameObject; } }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        // The persistent calls that take no argument, as the editor adds them.
        [SerializeField] internal List<UnityAction> voidCalls = new List<UnityAction>();
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        // Listeners added to a scene or prefab object stand for its persistent calls: Instantiate
        // copies them, pointed at the clone's own components.
        [SerializeField] List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }
        public void Invoke(T0 arg0)
        {
            foreach (var c in voidCalls.ToArray()) c();
            foreach (var l in listeners.ToArray()) l(arg0);
        }
    }
}

namespace UnityEditor.Events
{
    // The editor's way to give an event a persistent call, as a scene or prefab file holds it.
    public static class UnityEventTools
    {
        public static void AddVoidPersistentListener(UnityEventBase unityEvent, UnityAction call) { unityEvent.voidCalls.Add(call); }
    }
}

namespace UnityEngine.EventSystems
{
    // Stands for the scene's EventSystem with its raycaster: a left press over UI widgets reaches the
    // topmost one, that of the highest sorting order among the sprites of its parents. It keeps the selected object.
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; private set; }
        public GameObject currentSelectedGameObject { get; private set; }
        public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }
        void OnEnable() { current = this; }

        internal static void ProcessPointer()
        {
            if (!Input.GetKeyDown(KeyCode.Mouse0) || Camera.main == null) return;
            var point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            var hit = Object.FindObjectsOfType<UI.Selectable>().Where(s => s.isActiveAndEnabled && s.IsUnder(point))
                .OrderByDescending(s => { var sprite = s.GetComponentInParent<SpriteRenderer>(); return sprite != null ? sprite.sortingOrder : 0; })
                .FirstOrDefault();
            if (hit != null) hit.OnPointerPress(point);
        }
    }
}
