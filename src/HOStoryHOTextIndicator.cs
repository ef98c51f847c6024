/*
 * Keeps a panel text of story items in step with their events and gives objects tied to those
 * events a fly target. SetData stores the data and adds a watcher over all the fragment events, so
 * it must run before Start writes the first string. Each refresh rewrites the whole string, while
 * watcher updates refresh only the events that are now ready.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using GameLogic;

public class HOStoryHOTextIndicator : HOIndicator
{
	[SerializeField]
	private Text text;

	private string formatString;
	private StoryHOFragment[] storyHOFragments;

	public void SetData(string formatString, StoryHOFragment[] storyHOFragments)
	{
		this.formatString = formatString;
		this.storyHOFragments = storyHOFragments;

		AddEventGroupWatcher();
	}
	
	private EventGroupWatcher eventGroupWatcher;
	
	private void AddEventGroupWatcher()
	{
		eventGroupWatcher = gameObject.AddComponent<EventGroupWatcher>();
		
		List<string> ls = new List<string>();
		foreach(StoryHOFragment f in storyHOFragments)
		{
			ls.Add(f.eventID);
		}
		
		eventGroupWatcher.SetEvents(ls.ToArray());
	}
	
	private void Start()
	{
		UpdateString();
	}

	private void OnObjectFlyFinished(HOObject hoObject)
	{
		//Рассчитываем на то, что этот объект имеет висюлку и событие на висюлке
		string eventID = hoObject.EventWatcher.EventID;
		UpdateString(eventID);
	}

	private void UpdateString(string eventIDFilter = null)
	{
		List<string> ls = new List<string>();
		foreach(StoryHOFragment f in storyHOFragments)
		{
			// With no filter, every fragment reads its current state. With a filter, only the
			// matching fragment does, for example when its object finishes flying, so that item's
			// text changes when the object arrives.
			if(eventIDFilter == null || f.eventID == eventIDFilter)
			{
				ls.Add(GameStrings.Instance.GetString(f.GetCurrentFormatString()));

				GameLogic.Event ev = EventManager.Instance.GetEvent(f.eventID);
				f.LastEventState = ev.CurrentState;
			}
			else
			{
				ls.Add(GameStrings.Instance.GetString(f.GetLastFormatString()));
			}		
		}
	
		// Fragment strings fill the format placeholders in array order, so {0} is the first
		// fragment.
		text.text = string.Format(GameStrings.Instance.GetString(formatString), ls.ToArray());
	}

	public void EventGroupWatcherEventUpdated()
	{
		//Находим активные события
		
		foreach(StoryHOFragment f in Array.FindAll(storyHOFragments, f=> f.IsReady()))
		{
			UpdateString(f.eventID);
		}
	}

	public override bool IsTargetForObject(HOObject hoObject)
	{
		string eventID = hoObject.EventWatcher.EventID;
		return Array.Find(storyHOFragments, f=>f.eventID == eventID) != null;  
	}
	
	public override Transform GetFlyTarget(HOObject hoObject)
	{
		string objectEventID = hoObject.EventWatcher.EventID;
		StoryHOFragment fragment = Array.Find(storyHOFragments, f=>f.eventID == objectEventID);

		return fragment != null?fragment.GetAnchor(text):gameObject.transform;  
	}

}
