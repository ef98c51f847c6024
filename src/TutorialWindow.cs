/*
 * Tutorial message window with text, a pointer template, an optional skip button and fades in and
 * out. A static counter rises in Start and falls in OnDestroy, which lets controllers wait until
 * no window is open. Close runs once: it raises WindowClosed, then fades and destroys the window,
 * or destroys it at once when a level load is pending. A close can come from a missclick, the skip
 * button or a target click.
 */
using ObjectsExtensionMethods;
using System;
using UnityEngine;
using UnityEngine.UI;

public class TutorialWindow : MonoBehaviour
{
    private const float additionalBlockTime = 0.2f;

    [SerializeField] private SpriteRenderer windowBackground;
    [SerializeField] private Text messageText;
    [SerializeField] private Text instructionText;
    [SerializeField] private TutorialPointer pointer;
    [SerializeField] private Button skipButton;
    [SerializeField] private float fadeInTime = 0.2f;
    [SerializeField] private float fadeOutTime = 0.2f;

    public event EventHandler WindowClosed;

    public float FadeInTime
    {
        get { return fadeInTime; }
        set { fadeInTime = value; }
    }

    public float FadeOutTime
    {
        get { return fadeOutTime; }
        set { fadeOutTime = value; }
    }

    private static int createdWindowsCounter = 0;
    public static bool HasOpenedInstances()
    {
        return createdWindowsCounter > 0;
    }

    protected virtual void OnWindowClosed()
    {
        if (WindowClosed != null) WindowClosed(this, EventArgs.Empty);
    }

    public static TutorialWindow Create()
    {
        return Prefabs.Instance.InstantiatePrefab<TutorialWindow>();
    }

    private void Awake()
    {
        AllowMissclick = true;
        IsClosedByMissclick = false;
    }

    private void Start()
    {
        // Input stays blocked for the fade-in plus 0.2, which is 0.4 by default, holding off
        // clicks while the window fades in.
        Playfield.Current.InputBlocker.AddBlock(FadeInTime + additionalBlockTime);
        Panel.Instance.InputBlocker.AddBlock(FadeInTime + additionalBlockTime);
        this.SetOpacity(0);
        this.ChangeOpacityTo(1, FadeInTime);
        // Counted here and released in OnDestroy, however the window ends.
        createdWindowsCounter++;
    }

    public Vector2 Position
    {
        get { return windowBackground.transform.position; }
        set { windowBackground.transform.position = value; }
    }

    public string Message
    {
        get { return messageText.text; }
        set { messageText.text = value; }
    }

    public string Instruction
    {
        get { return instructionText.text; }
        set { instructionText.text = value; }
    }

    public TutorialPointer AddPointer()
    {
        // Clones the template pointer under the same parent and keeps its local transform values.
        var newPointer = Instantiate(pointer);
        newPointer.transform.SetParent(pointer.transform.parent, false);
        return newPointer;
    }

    public bool AllowMissclick { get; set; }
    public bool IsClosedByMissclick { get; set; }
    public bool IsClosedByTargetClick { get; set; }

    public bool EnableSkipButton
    {
        get { return skipButton.gameObject.activeInHierarchy; }
        set { skipButton.gameObject.SetActive(value); }
    }

    public void OnClickBegin()
    {
        // IsClosedByMissclick also acts as a guard, so repeated clicks close the window only once.
        if (AllowMissclick && !IsClosedByMissclick)
        {
            IsClosedByMissclick = true;
            Close();
        }
    }

    public void OnPressSkipButton()
    {
        // Marks the whole tutorial as skipped, not just this event.
        Tutorial.Skip();
        Close();
    }

    private void OnBeforeLevelLoading()
    {
        destroyImmediately = true;
    }

    private bool isClosing;
    private bool destroyImmediately;

    public void Close()
    {
        if (!isClosing)
        {
            isClosing = true;
            OnWindowClosed();
            // Listeners run before the fade or destruction, so they can still read the IsClosedBy
            // flags.
            if (destroyImmediately) Destroy();
            else gameObject.ChangeOpacity(1, 0, FadeOutTime)
                .SetFinalMessage(gameObject, "Destroy");
        }
    }

    private void Destroy()
    {
        Destroy(gameObject);
    }

    private void OnDestroy()
    {
        createdWindowsCounter--;
    }

    private void OnCheatSkipPressed()
    {
        if (EnableSkipButton) OnPressSkipButton();
    }
}
