/*
 * When its tutorial window is created, finds the HOObject whose event watcher matches this
 * object's event ID, makes its sprite the target area, aims the first pointer at it and the second
 * at the fly target its indicator returns.
 */
using GameLogic;
using UnityEngine;

[RequireComponent(typeof(TutorialController))]
public class TutorialHOObject : MonoBehaviour
{
    private void OnTutorialWindowCreated(TutorialWindow window)
    {
        var hoObject = FindHOObject(GetComponent<EventWatcher>().Event.ID);
        var opener = GetComponent<TutorialWindowOpener>();
        opener.TargetArea = hoObject.GetComponent<SpriteRenderer>();
        opener.GetPointerParams(0).target = hoObject.gameObject;
        opener.GetPointerParams(1).target = hoObject.FindIndicator().GetFlyTarget(hoObject).gameObject;
    }

    private HOObject FindHOObject(string eventID)
    {
        var hoObjects = FindObjectsOfType<HOObject>();
        foreach (var hoObject in hoObjects)
        {
            var watcher = hoObject.EventWatcher;
            if (watcher != null && watcher.EventID == eventID) return hoObject;
        }
        return null;
    }
}
