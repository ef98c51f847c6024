using UnityEngine;


/// <summary>
/// Represents a dialog which displays more games.
/// </summary>
public class MoreGamesDialog : Dialog {

	// Creates the dialog.
	public static MoreGamesDialog Create() {
	
		return Prefabs.Instance.InstantiatePrefab<MoreGamesDialog>();

	}

}
