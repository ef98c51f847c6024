/*
 * Records statistics in PlayerDB, keyed by event ID, for this GameObject's watched event. It
 * counts hint and skip presses made while a range is open and saves the time distance from a first
 * event. The range opens when the first event is ready or completed, depending on
 * startRangeFromReady, and closes when the watched event completes. Static getters let
 * achievements read these values by ID, defaulting to 0 presses and a time of -1.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The required notifier sends OnHintButtonPressed to this GameObject, which feeds the hint
/// counter.
/// </summary>
[RequireComponent(typeof(HintedObjectSearchNotifier))]
public class EventRangeStatisticCollector : MonoBehaviour
{
	[SerializeField]
	private string firstEventID;

	[SerializeField]
	private bool startRangeFromReady;

	private GameLogic.Event _firstEvent;

	public GameLogic.Event FirstEvent
	{
		get
		{
			if (_firstEvent != null)
				return _firstEvent;
			return _firstEvent = GameLogic.EventManager.Instance.GetEvent( firstEventID );
		}
	}

	private GameLogic.Event _event;

	public GameLogic.Event Event
	{
		get
		{
			if (_event != null)
				return _event;
			return _event = GetComponent<GameLogic.EventWatcher>().Event;
		}
	}

	public void ChangeToCompletedState()
	{
		// The time is saved only when the range starts from completion; in that case the log below
		// shows the value just saved.
		if( !startRangeFromReady )
			SaveTime();

		Debug.LogFormat("EventRangeStatisticCollector event {0} completed; pressed hint={1}, skip={2}, time={3};", Event, GetHintPressedCount(Event.ID), GetSkipPressedCount(Event.ID), GetTime(Event.ID));
	}

	public void SetCompletedState()
	{
	}

	void SaveTime()
	{
		PlayerDB.Data.SetValue( GetTimeSaveKey(Event.ID), Event.GetTimeDistance( FirstEvent ) );
	}

	bool IsBetweenEvents()
	{
		// A press counts only inside the open range, so presses before the first event or after
		// this event completes are ignored.
		return (startRangeFromReady ? FirstEvent.IsReady : FirstEvent.IsCompleted) && !Event.IsCompleted;
	}

	void OnSkipButtonPressed()
	{
		if( IsBetweenEvents() )
			PlayerDB.Data.AddInt( GetSkipPressedSaveKey(Event.ID), 1 );
	}

	void OnHintButtonPressed()
	{
		if( IsBetweenEvents() )
			PlayerDB.Data.AddInt( GetHintPressedSaveKey(Event.ID), 1 );
	}

	public static string GetSkipPressedSaveKey(string eventID)
	{
		// For example, event ID E5 gives the key EVENTRANGE_SKIP_PRESSED.E5.
		return string.Format("EVENTRANGE_SKIP_PRESSED.{0}", eventID);
	}

	public static int GetSkipPressedCount(string eventID)
	{
		return PlayerDB.Data.GetValue<int>(GetSkipPressedSaveKey(eventID), 0);
	}

	public static string GetHintPressedSaveKey(string eventID)
	{
		return string.Format("EVENTRANGE_HINT_PRESSED.{0}", eventID);
	}

	public static int GetHintPressedCount(string eventID)
	{
		return PlayerDB.Data.GetValue<int>(GetHintPressedSaveKey(eventID), 0);
	}

	public static string GetTimeSaveKey(string eventID)
	{
		return string.Format("EVENTRANGE_TIME_DISTANCE.{0}", eventID);
	}

	public static double GetTime(string eventID)
	{
		return PlayerDB.Data.GetValue<double>(GetTimeSaveKey(eventID), -1);
	}
}
