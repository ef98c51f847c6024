/*
 * Story items appear inside one formatted panel string. Each fragment maps its event's state to a
 * string key and keeps an anchor under the text at the middle of its ready wording, which is where
 * collected objects fly. The builder instantiates the indicator prefab at a fixed position and
 * passes it the format key and the fragments.
 */
using UnityEngine;
using State = GameLogic.Event.State;

using GameLogic;
using UnityEngine.UI;
using System.Text.RegularExpressions;


[System.Serializable]
public class StoryHOFragment
{
	public string eventID;
	public string unavailableStringKey;
	public string readyStringKey;
	public string completedStringKey;
	
	/// <summary>
	/// The indicator sets this on each refresh, and it is used for this fragment whenever a
	/// different event drives the refresh.
	/// </summary>
	public GameLogic.Event.State LastEventState{ get; set; }

	private Transform flyObjectAnchor;
	
	public bool IsReady()
	{
		GameLogic.Event ev = EventManager.Instance.GetEvent(eventID);
		return ev.CurrentState == State.Ready;
	}

	public string GetCurrentFormatString()
	{
		GameLogic.Event ev = EventManager.Instance.GetEvent(eventID);
		return GetFormatString(ev.CurrentState);
	}
	
	public string GetLastFormatString()
	{
		return GetFormatString(LastEventState);
	}
	
	public string GetFormatString(State state)
	{
		switch (state) 
		{
		case State.Unavailable: 	return unavailableStringKey;
		case State.Ready:			return readyStringKey;
		case State.Completed:		return completedStringKey;
		}
		
		// Any state other than the three listed falls back to the completed key.
		return completedStringKey;
	}
	
	public Transform GetAnchor(Text text)
	{
		if(flyObjectAnchor == null)
		{
			// The anchor is created once per fragment and reused, so later calls only move it.
			flyObjectAnchor = new GameObject().transform;
			flyObjectAnchor.name = eventID;
			flyObjectAnchor.SetParent(text.transform);
		}

		string s = Regex.Replace(GameStrings.Instance.GetString(readyStringKey), "<.*?>", string.Empty);
		flyObjectAnchor.localPosition = GetHOFlyAnchorPosition(text, s);
		return flyObjectAnchor;
	}
	
	private Vector2 GetHOFlyAnchorPosition(Text text, string fragment)
	{
		UICharInfo[] array = text.cachedTextGenerator.GetCharactersArray();
		// Takes the middle character of the fragment; for example, a 7-character fragment found at
		// index 10 gives index 10 + 3 = 13.
		UICharInfo chr = array[text.text.IndexOf(fragment) + fragment.Length / 2];
		// For odd lengths the midpoint is the centre of that character, so half its width is
		// added. For even lengths the cursor position at the character's left edge is already the
		// midpoint.
		return chr.cursorPos + new Vector2(((float)chr.charWidth / 2f) * (fragment.Length % 2), 0);
	}
}

public class HOStoryHOTextBuilder : HOIndicatorBuilder {

	[SerializeField]
	private HOIndicator hoIndicator;

	[SerializeField]
	private Vector2 counterPosition;

	[SerializeField]
	private string formatStringKey;

	[SerializeField]
	private StoryHOFragment[] storyHOFragments;


	public override HOIndicator GetIndicator()
	{
		HOStoryHOTextIndicator inst = (HOStoryHOTextIndicator)Instantiate	(hoIndicator, 
			new Vector3(counterPosition.x,counterPosition.y ,0), 
			Quaternion.identity);
		inst.SetData(formatStringKey, storyHOFragments);
		return inst;	
	}
}
