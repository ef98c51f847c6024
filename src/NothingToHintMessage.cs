/*
 * Shows the configured text key through BlackBar, optionally ignoring the difficulty setting.
 */
using UnityEngine;

public class NothingToHintMessage : MonoBehaviour {

	public string textKey;

	public bool obeyDifficultyMode = true;

	public void ShowMessage() {
		BlackBar.Show(textKey, obeyDifficultyMode);
	}
}
