/*
 * Hides the completed mark unless the group has no hintable events and all hintable group events
 * are completed.
 */
using UnityEngine;
using GameLogic;

public class MapSceneCompletedMark : MonoBehaviour 
{
	public void OnMapLinkInitialized(MapLink mapLink) 
	{
        if (mapLink.Container.GroupHasHintableEvents || !mapLink.Container.AllHintableGroupEventsCompleted)
        {
            gameObject.SetActive(false);
        }
	}
}
