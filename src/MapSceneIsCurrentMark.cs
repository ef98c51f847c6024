/*
 * Hides this mark unless the initializing MapLink is the current one.
 */
using UnityEngine;
using GameLogic;

public class MapSceneIsCurrentMark : MonoBehaviour 
{
	public void OnMapLinkInitialized(MapLink mapLink) 
	{
        if (!mapLink.IsCurrent)
        {
            gameObject.SetActive(false);
        }
	}
}
