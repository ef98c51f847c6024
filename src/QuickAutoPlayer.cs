using System;
using System.Collections.Generic;
using GameLogic;
using UnityEngine;

public class QuickAutoPlayer
{
    #region Singleton
    private static readonly QuickAutoPlayer instance = new QuickAutoPlayer();
    public static QuickAutoPlayer Instance
    {
        get { return instance; }
    }
    #endregion

    public GameLogic.Container currentContainer { get; set; }

    public bool Walk()
    {
			Walk(Playfield.Current.Container, null, c => 
				c.AllEventsCompleted);
			Debug.LogFormat("Debug waling completed.");
			return false;
    }

		private GameLogic.Event FindComletableEvent(GameLogic.Container currentContainer){
			List<GameLogic.Event> completableEvents = currentContainer.FindEvents<GameLogic.Event> (e =>
					e.CanBeCompleted
			);
			return completableEvents.Count > 0 ? completableEvents [0] : null;
		}
		
		public bool Walk(GameLogic.Container currentContainer, GameLogic.Container disabledPrevContainer, Predicate<GameLogic.Container> walkUntilContainer)
		{
			Debug.LogFormat("currentContainer walk {0}", currentContainer.ID);
			while (currentContainer.HasCompletableEvents) {
			GameLogic.Event currentEvent = FindComletableEvent(currentContainer);
			Debug.Log (currentEvent);
			if (currentEvent != null) {
				currentEvent.Complete (false);
			}
			}
				List<Link> availableLinks = currentContainer.GetAvailableLinks();
				foreach(Link link in availableLinks){
					ContainerFinder.SearchResult containerResult = ContainerFinder.FindNearestContainerWithHintableEvents(currentContainer, link);
					if(containerResult != null && link.Neighbour != disabledPrevContainer){
						Debug.Log ("link " + link.Neighbour.ID);
						Walk(link.Neighbour, currentContainer, walkUntilContainer);
					}
				}
				return false;
		}
}
