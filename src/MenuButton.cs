/*
 * Opens the in-game menu on press, but refuses while there is no current playfield or input is
 * blocked, unless blocking is switched off.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour {

	[SerializeField]
	private bool blockIfInputBlocked = true;

	void OnPress() {
		if (blockIfInputBlocked) {
			if (Playfield.Current == null || Playfield.IsBlocked)
				return;
		}

		InGameMenu.Create();
	}
}
