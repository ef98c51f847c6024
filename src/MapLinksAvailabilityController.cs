/*
 * On Start, enables or disables each active child MapLink: a link stays on only if its container
 * exists and is visited and, when the last loaded container yields a set of reachable main scenes,
 * its ID is in that set.
 */
using System.Collections.Generic;
using UnityEngine;
using GameLogic;


public class MapLinksAvailabilityController : MonoBehaviour 
{
    void Start () 
    {
        var availableContainerNames = GetAvailableContainerNames();

        var links = GetComponentsInChildren<MapLink>();
        foreach (var link in links)
        {
            if (link.Container == null || !link.Container.IsVisited)
            {
                link.IsEnabled = false;
            }
            else if (availableContainerNames.Count != 0
                && !availableContainerNames.Contains(link.Container.ID))
            {
                // Reached only with a non-empty set; an empty set, e.g. when nothing was loaded
                // yet, enables every visited link.
                link.IsEnabled = false;
            }
            else
            {
                link.IsEnabled = true;
            }
        }
    }

    HashSet<string> GetAvailableContainerNames ()
    {
        var availableContainerNames = new HashSet<string>();

        var lastLoadedContainer = ContainerFinder.GetLastLoadedContainer();
        if (lastLoadedContainer != null)
        {
            var availableScenes = ContainerFinder.FindAvailableMainScenes(lastLoadedContainer);
            foreach (var scene in availableScenes)
            {
                availableContainerNames.Add(scene.ID);
            }
        }

        return availableContainerNames;
    }
}
