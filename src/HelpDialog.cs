using System;
using UnityEngine;


/// <summary>
/// Represents a dialog which displays the documentation.
/// </summary>
public class HelpDialog : Dialog {
	
	[SerializeField]
	Button okButton;
	
	public event EventHandler OKButtonPressed;
	
	// Creates the dialog.
	public static HelpDialog Create() {
		return Prefabs.Instance.InstantiatePrefab<HelpDialog>();
	}
	
	// Invoked when a button on the dialog is pressed.
	public void OnPress(Button button) {
		
		if (button == okButton) {
			Close();
			OnOKButtonPressed();
		}
		
	}
	
	// Raises the OK button pressed event.
	protected virtual void OnOKButtonPressed() {
		if (OKButtonPressed != null) {
			OKButtonPressed(this, EventArgs.Empty);
		}
	}
	
}
