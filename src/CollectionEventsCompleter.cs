/*
 * Start calls OnCurrentPlayerLoaded, which marks every not yet completed CollectionEvent from
 * EventManager as completed, then each event named in additionalEvents. It does nothing when the
 * component is disabled, when there is no current player, or when completeInNonCEOnly is set and
 * BuildSettings reports IsCEBuild.
 */
using GameLogic;
using UnityEngine;

public class CollectionEventsCompleter : MonoBehaviour
{
    [SerializeField] bool allowCompletingUnavailable = true;
    [SerializeField] bool completeInNonCEOnly = true;
    [SerializeField] string[] additionalEvents;

    void Start()
    {
        OnCurrentPlayerLoaded();
    }

    void OnCurrentPlayerLoaded()
    {
        if (!enabled) return;
        if (completeInNonCEOnly && BuildSettings.Instance.IsCEBuild) return;
        CompleteCollectionEvents();
    }
    
    void CompleteCollectionEvents()
    {
        if (PlayerDB.Instance.CurrentPlayer == null) return;
        Debug.LogWarningFormat("Completing GameLogic.CollectionEvent with allowCompletingUnavailable = {0}", allowCompletingUnavailable);
        var events = GameLogic.EventManager.Instance.FindEvents<CollectionEvent>(e => !e.IsCompleted);
        foreach (var eventInfo in events) eventInfo.Complete(allowCompletingUnavailable);

        foreach (string eventName in additionalEvents)
        {
            GameLogic.Event eventInfo = GameLogic.EventManager.Instance.GetEvent(eventName);
            // Named events that are already completed are skipped rather than completed again.
            if (eventInfo.IsCompleted) continue;
            eventInfo.Complete(allowCompletingUnavailable);
        }
    }
}
