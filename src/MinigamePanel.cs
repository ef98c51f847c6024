/*
 * Shows the localized minigame help text for a key; a null key clears the field.
 */
using UnityEngine;
using UnityEngine.UI;

public class MinigamePanel : MonoBehaviour {

	[SerializeField]
	private Text textField;

	public void SetMinigameHelpKey(string textKey) {
		textField.text = textKey != null ? GameStrings.Instance.GetString(textKey) : string.Empty;
	}
}
