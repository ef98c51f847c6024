/*
 * Hints items of a match-two minigame that share this item's event. With nothing selected, the
 * item offers itself. When it is the selection, it points to the first partner that can still be
 * completed, and any other selection suppresses it.
 */
using UnityEngine;
using Minigames;
using System;

public class HintedSimpleMatch2Item : HintedController { 

	private SimpleMatch2Item myItem;
	private string myEventID;
	private SimpleMatch2Item [] otherItems;
	
	private void Awake () 
	{
		myItem = GetComponent<SimpleMatch2Item>();
		myEventID = GetComponent<GameLogic.EventWatcher>().EventID;
		// Partners are found once in Awake among the controller's items, so items added later are
		// not seen.
		otherItems = Array.FindAll(myItem.Controller.GetComponentsInChildren<SimpleMatch2Item>(), 
		                                       x=>x.EventWatcher.EventID == myEventID && x != myItem);
	}
	
	private SimpleMatch2Item[] FindOtherActiveItems()
	{
		return Array.FindAll(otherItems, x=>x.EventWatcher.Event.CanBeCompleted);
	}
	
	public override HintCandidate GetHintCandidate()
	{
		SimpleMatch2Item selected = myItem.Controller.GetSelectedItem();
		if(selected == null)
		{
			return base.GetHintCandidate();
		}
		
		if(selected != myItem)
		{
			return null;
		}
		
		SimpleMatch2Item[] others = FindOtherActiveItems();
		
		return others.Length > 0 
            ? new HintCandidate(others[0].gameObject, GetPriority() , this) 
            : null;	
	}

	public override void PlayHintAnimation(HintCandidate candidate)
	{
		base.PlayHintAnimation(candidate);
		// Every partner that can still be completed also sparkles, not only the candidate.
		foreach(SimpleMatch2Item item in FindOtherActiveItems())
		{
			HintAnimation.Play(item.gameObject);
		}
	}
}
