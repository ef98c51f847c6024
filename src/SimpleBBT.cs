/*
 * Shows a black-bar text when the object is clicked, answers cursor queries with a help cursor and
 * adds a zone highlighter on start if none exists.
 */
using UnityEngine;
using GameLogic;

public class SimpleBBT : MonoBehaviour, ICustomCursorQueryResponder
{
	[SerializeField]
	string textKey;

	[SerializeField]
	bool obeyDifficultyMode = true;

	public string TextKey
	{
		get
		{
			return textKey;
		}

		set
		{
			textKey = value;
		}
	}

	public CustomCursorQueryResponse GetCursorInformation()
	{
		return new CustomCursorQueryResponse("CursorHelp", 5);
	}

	void Start() 
	{
		if(GetComponent<ZoneHightlighter>() == null) {
			gameObject.AddComponent<ZoneHightlighter>();
		}
	}

	void OnClickBegin()
	{
		if(TextKey != string.Empty) {
			// The flag is passed along with the text key; an empty key shows nothing.
			BlackBar.Show(TextKey, obeyDifficultyMode);
		}
	}
}
