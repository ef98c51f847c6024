using System;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Represents a dialog with only 'OK' button and a message.
/// </summary>
public class OKDialog : Dialog {
	
	[SerializeField]
	Text textField;
	
	public event EventHandler OKButtonPressed;
	
	// Creates a new instance of an OKDialog.
	public static OKDialog Create() {
		
		return Prefabs.Instance.InstantiatePrefab<OKDialog>();
		
	}
	
	// Creates a new instance of an OKDialog and sets the message text.
	public static OKDialog ShowMessage(string textKey) {
		
		OKDialog dialog = Create();
		dialog.SetTextKey(textKey);
		return dialog;
		
	}
	
	// Sets the message text to the OKDialog.
	public OKDialog SetTextKey(string textKey) {
		this.textField.text = GameStrings.Instance.GetString(textKey);
		return this;
	}
	
	// Invoked when the 'OK' button is pressed.
	void OnPress(Button button) {
		
		Close();
		OnOKButtonPressed();
		
	}
	
	// Raises the OK button pressed event.
	protected virtual void OnOKButtonPressed() {
		if (OKButtonPressed != null) {
			OKButtonPressed(this, EventArgs.Empty);
		}
	}
	
}
