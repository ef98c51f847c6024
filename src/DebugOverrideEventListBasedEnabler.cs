/*
 * In the editor only, forces the sibling EventListBasedEnabler's object on when the availability
 * message arrives, provided the current playfield's container ID passes the scene filter.
 */
using System;
using UnityEngine;
using GameLogic;

public class DebugOverrideEventListBasedEnabler : MonoBehaviour
{
    [SerializeField]
    private string[] scenes;

    [SerializeField]
    private bool disableOnScenes = true;

    public void SetEventListBasedElementAvailable(EventListBasedAvailabilityController controller)
    {
        if (Application.isEditor && IsSceneAllowed())
        {
            GetComponent<EventListBasedEnabler>().IsObjectEnabled = true;
        }
    }

    private bool IsSceneAllowed()
    {
        if (Playfield.Current)
        {
            var sceneName = Playfield.Current.ContainerID;

            var contains = Array.Exists(scenes, s => s == sceneName);
            // Equivalent to disableOnScenes != contains: the list excludes scenes when
            // disableOnScenes is set, and includes them otherwise.
            return disableOnScenes && !contains || !disableOnScenes && contains;
        }
        return false;
    }
}
