/*
 * Hides this mark when the linked container's group has no hintable events.
 */
using UnityEngine;
using GameLogic;

public class MapSceneHasTasksMark : MonoBehaviour 
{
	public void OnMapLinkInitialized(MapLink mapLink) 
	{
        if (!mapLink.Container.GroupHasHintableEvents)
        {
            gameObject.SetActive(false);
        }
	}
}
