using System;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Represents a line in the list of profiles in the player list dialog.
/// </summary>
public class PlayerListDialogLine : Dialog {
	
	[SerializeField]
	Text textField;
	string profileName;
	
	// Creates a new line by cloning.
	public static PlayerListDialogLine Create(PlayerListDialogLine dialogLineTemplate, float yOffset, string profileName) {
		
		PlayerListDialogLine playerDialogLine = (PlayerListDialogLine)UnityEngine.Object.Instantiate(dialogLineTemplate);
		playerDialogLine.SetParent(dialogLineTemplate.transform.parent);
		playerDialogLine.SetProfileName(profileName);
		playerDialogLine.transform.localPosition = dialogLineTemplate.transform.localPosition - new Vector3(0, yOffset, 0);
		return playerDialogLine;
		
	}
	
	// Attaches this line to a specified transform.	
	public void SetParent(Transform parent) {
		
		transform.parent = parent;
		
	}
	
	// Sets the profile name to this line.
	public void SetProfileName(string profileName) {
		
		this.profileName = profileName;
		textField.text = (profileName);
		
	}
	
	// Invoked when this line is touched.
	void OnClickBegin() {
		
		gameObject.GetComponentInParent<PlayerListDialogLine>() ;
		gameObject.GetComponentInParent<PlayerListDialog>().MoveSelectionTo(profileName, transform);
		
	}
	
}
