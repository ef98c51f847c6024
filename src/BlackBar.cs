/*
 * Static entry point for showing and hiding a text message through the IMessageDisplay on this
 * object. Awake stores that display in a static field, so Show and Hide rely on an instance having
 * woken first.
 */
using UnityEngine;
using System;

public class BlackBar : MonoBehaviour {

	static IMessageDisplay currentBlackBar;

	void Awake() {
		currentBlackBar = gameObject.GetComponent<IMessageDisplay>();
	}

	public static void Show(string textKey, bool obeyDifficultyMode = true) {
		if (!Game.Settings.DifficultyMode.IsBlackBarEnabled && obeyDifficultyMode)
			return;

		// A key such as "a;b,c" is split into its parts, and one part is picked at random. The
		// difficulty check has already run, so the split call passes false.
		if (textKey.Contains(",") || textKey.Contains(";")) {
			Show(textKey.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries), false);
		}
		else {
			currentBlackBar.ShowMessage(textKey);
		}
	}

	public static void Show(string[] textKeys, bool obeyDifficultyMode = true) {
		Show(textKeys[UnityEngine.Random.Range(0, textKeys.Length)], obeyDifficultyMode);
	}

	public static void Hide() {
		if (currentBlackBar != null)
			currentBlackBar.HideMessage();
	}
}
