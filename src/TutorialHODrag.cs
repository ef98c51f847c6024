/*
 * When its tutorial window is created, finds the HODraggableImage whose EventWatcher has this
 * object's event ID, makes that image's sprite the opener's target area and aims the first pointer
 * at it.
 */
using GameLogic;
using UnityEngine;

[RequireComponent(typeof(TutorialController))]
public class TutorialHODrag : MonoBehaviour
{
    private void OnTutorialWindowCreated(TutorialWindow window)
    {
        var eventID = GetComponent<EventWatcher>().Event.ID;
        var area = FindDraggableImage(eventID).GetComponent<SpriteRenderer>();
        var opener = GetComponent<TutorialWindowOpener>();
        opener.TargetArea = area;
        opener.GetPointerParams(0).target = area.gameObject;
    }

    private HODraggableImage FindDraggableImage(string eventID)
    {
        var HODraggableImages = FindObjectsOfType<HODraggableImage>();
        foreach (var image in HODraggableImages)
        {
            var watcher = image.GetComponent<EventWatcher>();
            if (watcher != null && watcher.EventID == eventID) return image;
        }
        return null;
    }
}
