/*
 * Sets an object's visibility, respondability and caption text key from a list of event rules.
 * Starting from default values, the rules are checked in order against the current state of their
 * events, and the last matching rule wins. It subscribes to each rule's event on the first
 * evaluation, recomputes on every state change and unsubscribes when destroyed.
 */
using UnityEngine;
using System;
using GameLogic;
using ObjectsExtensionMethods;

public class CustomBBTController : MonoBehaviour
{
    [Serializable]
    public class ControlRecord
    {
        public string eventID;
        public Mode mode = Mode.eventCompleted;
        public bool visible;
        public string BBTTextKey;

        public GameLogic.Event Event { get; set; }
    }

    public enum Mode
    {
        eventUnavailable,
        eventReady,
        eventCompleted,
        eventReadyOrCompleted
    }


    [SerializeField]
    private bool defaultVisible;
    [SerializeField]
    private string defaultBBTTextKey;
    public ControlRecord[] controlRecords;
    [SerializeField]
    private bool controlVisibility = true; // false if an other script e.g. HintedContoller handles this

    protected bool isVisible;
    protected string BBTTextKey;
    bool isInitialized;


    void Start()
    {
        // When a Controller is attached, that Controller's OnChangeState drives the update
        // instead.
        if (GetComponent<GameLogic.Controller>() == null)
            UpdateAreaVisibilityAndBBT();
    }

    void Initialize(bool initialize)
    {
        // Repeated calls with the same flag do nothing, so subscription happens once and is undone
        // once.
        if (initialize == isInitialized)
            return;

        foreach(ControlRecord controlRecord in controlRecords)
        {
            controlRecord.Event = EventManager.Instance.GetEvent(controlRecord.eventID);
            if (initialize)
                controlRecord.Event.StateChanged += UpdateState;
            else
                controlRecord.Event.StateChanged -= UpdateState;
        }

        isInitialized = initialize;
    }

    protected void CalculateCurrentState()
    {
        // set default values
        isVisible = defaultVisible;
        BBTTextKey = defaultBBTTextKey;

        // Events are resolved lazily here, so the first evaluation also performs the subscription.
        Initialize(true);

        // check the completion state of each event
        foreach (ControlRecord controlRecord in controlRecords)
            if ((controlRecord.mode == Mode.eventCompleted && controlRecord.Event.IsCompleted) ||
                (controlRecord.mode == Mode.eventUnavailable && controlRecord.Event.IsUnavailable) ||
                (controlRecord.mode == Mode.eventReady && controlRecord.Event.IsReady) ||
                (controlRecord.mode == Mode.eventReadyOrCompleted && (controlRecord.Event.IsReady || controlRecord.Event.IsCompleted)))
            {
                // There is no break, so later matches overwrite earlier ones. Example: rule A
                // (completed, visible) and rule B (ready, hidden), with A completed and B ready,
                // leave the object hidden with B's text key.
                isVisible = controlRecord.visible;
                BBTTextKey = controlRecord.BBTTextKey;
            }
    }


    public virtual void UpdateAreaVisibilityAndBBT()
    {
        CalculateCurrentState();

        SimpleBBT simpleBBText = GetComponent<SimpleBBT>();
        if (simpleBBText != null)
            simpleBBText.TextKey = BBTTextKey;

        // With controlVisibility off, only the caption is updated, and another component decides
        // visibility.
        if (controlVisibility)
        {
            this.SetVisible(isVisible);
            this.SetRespondable(isVisible);
        }
    }


    // C# event handler
    public void UpdateState(object sender, EventArgs e)
    {
        UpdateAreaVisibilityAndBBT();
    }

    void OnDestroy()
    {
        // Passing false unsubscribes only if the handlers were added.
        Initialize(false);
    }
}
