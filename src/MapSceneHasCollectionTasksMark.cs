/*
 * Hides this mark when the linked container's group has no collection events, on link
 * initialization.
 */
using UnityEngine;
using GameLogic;

public class MapSceneHasCollectionTasksMark : MonoBehaviour 
{
	public void OnMapLinkInitialized(MapLink mapLink) 
	{
        if (!mapLink.Container.GroupHasCollectionEvents)
        {
            gameObject.SetActive(false);
        }
	}
}
