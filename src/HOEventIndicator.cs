/*
 * Indicator tied to an event through a sibling EventWatcher. Completion is read from the
 * EventManager's event with the watcher's ID. An object is a target when the watched event's ID
 * matches the object's own watcher ID. Title looks up a localized string keyed by the upper-cased
 * event ID.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using GameLogic;

public class HOEventIndicator : HOIndicator
{
	/// <summary>
	/// Example: event ID "key" gives the lookup key "KEY_HO".
	/// </summary>
	private const string titleFormatStringKey = "{0}_HO";

	public static string TitleFormatStringKey { get { return titleFormatStringKey; } }

	private EventWatcher _eventWatcher;
	/// <summary>
	/// The sibling EventWatcher is looked up on first use and then cached.
	/// </summary>
	public EventWatcher EventWatcher { get { return _eventWatcher ?? (_eventWatcher = GetComponent<EventWatcher>()); } }

	private string _title;
	public string Title
	{
		get
		{
			// The title is cached once it is non-null; a null result is looked up again on the
			// next access.
			if (_title == null && EventWatcher != null)
			{
				_title = GameStrings.Instance.GetString(string.Format(TitleFormatStringKey, GetEventID().ToUpper()));
			}
			return _title;
		}
	}

	public virtual void SetEventID(string id)
	{
		// A cached Title is not recomputed after the ID changes.
		GetComponent<EventWatcher>().EventID = id;
	}

	public virtual string GetEventID()
	{
		return EventWatcher.EventID;
	}

	public virtual GameLogic.Event GetLastEvent()
	{
		return EventManager.Instance.GetEvent(EventWatcher.EventID);
	}

	public override bool IsCompleted()
	{
		return GetLastEvent().IsCompleted;
	}

	public override bool IsTargetForObject(HOObject hoObject)
	{
		if (isActiveAndEnabled)
		{
			if (EventWatcher != null && EventWatcher.Event != null)
			{
				// Matches on the ID of the event this indicator watches against the ID the
				// object's watcher holds.
				return EventWatcher.Event.ID == hoObject.EventWatcher.EventID;
			}
		}
		return false;
	}
}
