/*
 * Decides whether and when to open a tutorial window for the event watched on this object. The
 * request comes from Start or from the ready-state callbacks, depending on mode. It is dropped
 * when tutorials are disabled, when they are globally skipped (unless this is a feature tutorial
 * with features always shown), or when this event was skipped. Otherwise a coroutine blocks input
 * and waits, then opens the window and hooks its close.
 */
using GameLogic;
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(TutorialWindowOpener))]
[RequireComponent(typeof(EventWatcher))]
public class TutorialController : MonoBehaviour
{
    public enum EventMode
    {
        OnStart,
        OnEvent
    }

    [SerializeField] private EventMode when = EventMode.OnEvent;
    [SerializeField] private bool waitUntilFadeInactive = true;
    [SerializeField] private bool doNotStartUntilFadeOff;
    [SerializeField] private bool waitWhileInputBlocked = true;
    [SerializeField] private float actionDelay;
    [SerializeField] private float delayOnLoad;
    [SerializeField] private float additionalDelayAfterFade;

    [SerializeField] private bool completeEvent;
    [SerializeField] private bool completeEventByMissclick;
    [SerializeField] private bool completeEventIfNotShown;
    [SerializeField] private bool featureTutorial;

    private bool inputIsBlocked;

    
    private void Start()
    {
        if (when == EventMode.OnStart) ShowTutorialWindow(delayOnLoad);
    }

    /// <summary>
    /// Both ready callbacks act only in OnEvent mode; this one waits actionDelay, while
    /// SetReadyState waits delayOnLoad.
    /// </summary>
    private void ChangeToReadyState()
    {
        if (when == EventMode.OnEvent) ShowTutorialWindow(actionDelay);
    }

    private void SetReadyState()
    {
        if (when == EventMode.OnEvent) ShowTutorialWindow(delayOnLoad);
    }

    private void ShowTutorialWindow(float delay)
    {
        bool localShowFeatureAlways = Tutorial.ShowFeatureAlways && featureTutorial;

        if (!Tutorial.IsEnabled ||
            (Tutorial.IsSkipped && !localShowFeatureAlways) ||
            Tutorial.IsEventSkipped(GetComponent<EventWatcher>().EventID))
        {
            // With completeEventIfNotShown, the event is completed anyway, so it does not stay
            // pending.
            if (completeEventIfNotShown) gameObject.GetComponent<EventWatcher>().Event.Complete(false);
            return;
        }

        StartCoroutine(ShowTutorialWindowCoroutine(delay));
    }

    private IEnumerator ShowTutorialWindowCoroutine(float delay)
    {
        while (doNotStartUntilFadeOff && Fade.Instance.IsActive) yield return null;

        // This component's own block is added first, so the counter is at least 1; the loop waits
        // until only that block remains.
        AddInputBlocker();
        while (waitWhileInputBlocked && Playfield.Current.InputBlocker.BlockCounter > 1) yield return null;

        if (delay > 0) yield return new WaitForSeconds(delay);

        if (waitUntilFadeInactive && Fade.Instance.IsActive)
        {
            while (Fade.Instance.IsActive) yield return null;
            if (additionalDelayAfterFade > 0) yield return new WaitForSeconds(additionalDelayAfterFade);
        }

        while (TutorialWindow.HasOpenedInstances()) yield return null;

        // The event is re-checked after the waits, since it may have been completed in the
        // meantime.
        var _event = gameObject.GetComponent<EventWatcher>().Event;
        if (!_event.IsCompleted)
        {
            var window = GetComponent<TutorialWindowOpener>().OpenWindow();
            window.WindowClosed += (sender, e) =>
            {
                // A missclick close records the event as skipped, so later requests for it do
                // nothing; completion then follows completeEventByMissclick or completeEvent,
                // depending on how the window closed.
                if (window.IsClosedByMissclick) Tutorial.SetEventSkipped(_event.ID);
                if (window.IsClosedByMissclick && completeEventByMissclick || !window.IsClosedByMissclick && completeEvent)
                    _event.Complete(false);
            };
        }

        RemoveInputBlocker();
    }

    private void AddInputBlocker()
    {
        if (!inputIsBlocked)
        {
            Panel.Instance.InputBlocker.AddBlock();
            Playfield.Current.InputBlocker.AddBlock();
            inputIsBlocked = true;
        }
    }

    private void RemoveInputBlocker()
    {
        if (inputIsBlocked)
        {
            Panel.Instance.InputBlocker.RemoveBlock();
            // Playfield.Current can be null here, so its block is released only when it exists.
            if (Playfield.Current != null) Playfield.Current.InputBlocker.RemoveBlock();
            inputIsBlocked = false;
        }
    }

    private void OnDestroy()
    {
        // Releases this component's block if the object is destroyed mid-coroutine, so input is
        // not left blocked.
        RemoveInputBlocker();
    }
}
