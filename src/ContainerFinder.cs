/*
 * Searches the container graph, following only links whose IsAvailable is true.
 * FindNearestContainerWithHintableEvents walks depth-first outward from one link, never taking the
 * link straight back nor entering a container already on its path, and returns the closest container with hintable events along with its hop
 * count. FindAvailableMainScenes collects every reachable MainSceneContainer.
 * GetLastLoadedContainer resolves the player's last loaded level name through the EventManager's
 * ContainerManager. The class keeps no state, so the graph and link availability are read fresh on
 * each call.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using GameLogic;


/* ContainerFinder supports searching for containers
 * with hintable events through neighbours
 */
public static class ContainerFinder
{
    #region Types

    /// <summary>
    /// Pairs a found container with its link distance; ordering compares Distance only, so LINQ Min
    /// picks the nearest result.
    /// </summary>
    public class SearchResult : IComparable<SearchResult>
    {
        public SearchResult(int distance, Container container)
        {
            Distance = distance;
            Container = container;
        }

        public int Distance { get; set; }

        public Container Container { get; set; }

        #region IComparable<SearchResult> Members

        public int CompareTo(SearchResult other)
        {
            return Distance.CompareTo(other.Distance);
        }

        #endregion
    }
    #endregion

    #region Functions

    /// <summary>
    /// Returns null when the link is closed or nothing hintable lies behind it. Distance counts
    /// links from container: a hintable direct neighbour gives 1, and each recursion level adds one
    /// on the way back, so a match two links away ends as 2.
    /// </summary>
    public static SearchResult FindNearestContainerWithHintableEvents(Container container, Link targetlink)
    {
        return FindNearestContainerWithHintableEvents(container, targetlink, new HashSet<Container> { container });
    }

    // path holds the containers on the current search path, so loops are not followed again.
    private static SearchResult FindNearestContainerWithHintableEvents(Container container, Link targetlink, HashSet<Container> path)
    {
        // If the targetlink is currently not available, the event cannot be completed!
        // Further search in this direction is stopped.
        if (!targetlink.IsAvailable)
        {
            return null;
        }

        // Peek into the next container via targetlink
        Container neighbour = targetlink.Neighbour;

        // Does it contain any events that can be completed?
        if (neighbour.HasHintableEvents)
        {
            // If yes, we found a result and return.
            // distance is one (w.r.t. to initial call, i.e., container)
            return new SearchResult(1, neighbour);
        }

        // Remove the container that we came from to avoid 
        // unnecessary search.
        if (!path.Add(neighbour))
        {
            return null;
        }
        List<Link> availableLinks = neighbour.GetAvailableLinks();
        // GetAvailableLinks builds a new list, so removing the way back leaves the neighbour's own
        // links untouched; if there is no link back, Remove does nothing.
        availableLinks.Remove(neighbour.GetLink(container));

        // Run recursive search for all available links
        List<SearchResult> results = new List<SearchResult>();
        foreach (Link l in availableLinks)
        {
            SearchResult result = FindNearestContainerWithHintableEvents(neighbour, l, path);
            if (result == null)
            {
                continue;
            }

            results.Add(result);
        }

        path.Remove(neighbour);

        // Every branch was closed or had nothing hintable, so this direction yields nothing.
        if (results.Count == 0)
        {
            return null;
        }
       
        // Consider the closest result as result
        SearchResult minResult = results.Min();
        
        // Increase the distance by one as long as the result is not null
        minResult.Distance++; 
        // The result object was created deeper in this same call chain, so incrementing it in
        // place is enough.
        return minResult;
    }

    public static List<MainSceneContainer> FindAvailableMainScenes(Container startContainer)
    {
        List<MainSceneContainer> containerList = new List<MainSceneContainer>();
        AddAvailableMainScenes(containerList, startContainer);
        return containerList;
    }

    /// <summary>
    /// sectionID is passed through to the player record; an empty stored name, or an ID unknown to
    /// the ContainerManager, gives null.
    /// </summary>
    public static Container GetLastLoadedContainer(string sectionID = null)
    {
        string containerID = PlayerDB.Instance.CurrentPlayer.GetLastLoadedLevelName(sectionID);
        if (!string.IsNullOrEmpty(containerID))
        {
            return EventManager.Instance.Containers.GetContainer(containerID);
        }

        return null;
    }

    // adds all the containers with MainScene controller that are reachable and available
    // starting from the client
    private static void AddAvailableMainScenes(List<MainSceneContainer> containerList, Container container, Container returnContainer = null)
    {
        AddAvailableMainScenes(containerList, container, returnContainer, new HashSet<Container>());
    }

    private static void AddAvailableMainScenes(List<MainSceneContainer> containerList, Container container, Container returnContainer, HashSet<Container> visited)
    {
        if (!visited.Add(container))
        {
            return;
        }

		// check if client container has the MainScene controller
		MainSceneContainer mainSceneContainer = container as MainSceneContainer;
		if (mainSceneContainer != null)
		{
			// already in the container list -> don't process. 
			if (containerList.Contains(mainSceneContainer))
			{
				return;
			}
				
            containerList.Add(container as MainSceneContainer);
		}

        foreach (Link link in container.GetAvailableLinks())
        {
            Container neighbour = link.Neighbour;
            // Only the immediate predecessor is skipped here; repeated visits are stopped by the
            // visited set above.
            if (returnContainer != null && neighbour == returnContainer)
            {
                continue; // don't get back to the previous container
            }

            AddAvailableMainScenes(containerList, neighbour, container, visited);
        }
    }
    #endregion
}
