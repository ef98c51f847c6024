/*
 * Makes an object an IMessageDisplay by forwarding show and hide to the static BlackBar, with its
 * own difficulty-mode flag.
 */
using UnityEngine;

public class BlackBarDisplayProxy : MonoBehaviour, IMessageDisplay {

	[SerializeField]
	private bool obeyDifficultyMode = true;

	void IMessageDisplay.HideMessage() {
		BlackBar.Hide();
	}

	void IMessageDisplay.ShowMessage(string textKey) {
		BlackBar.Show(textKey, obeyDifficultyMode);
	}
}
