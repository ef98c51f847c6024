using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class AutoPlayerControlWindow : DebugWindow {

    [SerializeField]
    private AutoPlayer autoPlayer;

    private float screenWidth;
    private float stepTime;

    [SerializeField]
    private string timeMessage = "Step time {0,4:f2} s";

    [SerializeField]
    private float minStep = 0.01f;
    [SerializeField]
    private float maxStep = 2f;

    protected override void WindowFunction(int windowID) {
        if ( screenWidth != Screen.width ) {
            windowRect = new Rect(Screen.width - windowRect.width - windowRect.y,
                windowRect.y, windowRect.width, windowRect.height);
            screenWidth = Screen.width;
        }
        stepTime = autoPlayer.StepTime;
        GUILayout.Label(string.Format(timeMessage, stepTime));
        stepTime = GUILayout.HorizontalSlider(stepTime, minStep, maxStep);
        autoPlayer.StepTime = stepTime;
    }

    protected override void Update() {
        if (Input.GetKeyDown(openCloseKeyCode)) {
            if (IsInputFieldFocused())
            {
                return;
            }
            isVisible = !isVisible;
            autoPlayer.IsActive = isVisible;
        }
    }

    private bool IsInputFieldFocused()
    {
        var selected = EventSystem.current != null ? EventSystem.current.currentSelectedGameObject : null;
        var currentInput = selected != null ? selected.GetComponent<InputField>() : null;
        return currentInput != null && currentInput.isFocused;
    }
}
