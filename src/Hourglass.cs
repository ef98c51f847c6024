/*
 * Drives the hourglass panel from an ordered list of control records, each tied to an event.
 * UpdateState finds the last record in array order whose event is completed and copies its
 * visibility and counter to the panel. When no record is completed, it hides the panel with a
 * counter of 0. A lazily found, cached scene instance is shared through Instance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GameLogic;

public class Hourglass : MonoBehaviour
{
    //
    // Static Fields
	//
	private static Hourglass _instance;

	//
	// Nested Types
	//
	[Serializable]
	public class ControlRecord 
	{
		public string eventID;
		public bool isVisible;
		public int counterValue;

		private GameLogic.Event _cachedEvent;

		//
		// Methods
		//
		public GameLogic.Event GetEvent()
		{
			// A failed lookup is not cached, so the error is logged again on every call.
			if (this._cachedEvent == null)
			{
				this._cachedEvent = EventManager.Instance.GetEvent(this.eventID);
				if (this._cachedEvent == null)
				{
					Debug.LogErrorFormat("Hourglass can not find event {0}", new object[]
					{
						this.eventID
					});
				}
			}
			return this._cachedEvent;
		}

		//
		// Properties
		//
		public bool IsCompleted
		{
			get
			{
				// An empty ID counts as not completed, without any lookup.
				return !string.IsNullOrEmpty(this.eventID) && this.GetEvent().IsCompleted;
			}
		}
	}

	//
    // Properties
    //
    public static Hourglass Instance
	{
		get
		{
			Hourglass hourglass;
			// If no Hourglass exists, null is returned and the search repeats on the next access.
			if (Hourglass._instance != null)
			{
				hourglass = Hourglass._instance;
			}
			else
			{
				hourglass = FindObjectOfType<Hourglass>();
				Hourglass._instance = hourglass;
			}
			return hourglass;
		}
	}

	public HourglassPanel HourglassPanel
	{
		get
		{
			return this.hourglassPanel;
		}
	}

	//
    // Instance Fields
    //
	[SerializeField]
	private HourglassPanel hourglassPanel;
	[SerializeField]
	private ControlRecord[] controlRecords;
	private ControlRecord lastActivatedRecord;

	//
    // Methods
    //
	private ControlRecord FindLastCompletedControlRecord()
	{
		// Array position decides, not completion order: with records A, B and C where A and B are
		// completed, B wins.
		return Array.FindLast<ControlRecord>(this.controlRecords, (ControlRecord rec) => rec.IsCompleted);
	}

	//
	// Unity Methods
	//
	public void Start()
	{
		this.UpdateState();
	}

	public void UpdateState()
	{
		ControlRecord controlRecord = this.FindLastCompletedControlRecord();
		if (controlRecord == null)
		{
			this.hourglassPanel.IsVisible = false;
			this.hourglassPanel.CounterValue = 0;
		}
		else
		{
			this.hourglassPanel.IsVisible = controlRecord.isVisible;
			this.hourglassPanel.CounterValue = controlRecord.counterValue;
		}
	}

	public void PlayFullscreenAnimation()
	{
		this.hourglassPanel.PlayFullscreenAnimation();
	}
}
