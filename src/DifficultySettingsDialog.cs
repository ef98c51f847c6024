using System;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Represents a dialog for changing difficulty settings.
/// </summary>
public class DifficultySettingsDialog : Dialog {
	
	DifficultyMode settings;
	bool readingSettings;
	[SerializeField]
	Toggle tutorialToggle;
	[SerializeField]
	Toggle glintToggle;
	[SerializeField]
	Toggle hoHightlightToggle;
	[SerializeField]
	Toggle blackBarToggle;
	[SerializeField]
	Toggle hintToggle;
	[SerializeField]
	Toggle skipToggle;
	[SerializeField]
	Slider hintSlider;
	[SerializeField]
	Slider skipSlider;
	[SerializeField]
	Text hintSliderLabel;
	[SerializeField]
	Text skipSliderLabel;
	string hintSliderLabelString = string.Empty;
	string skipSliderLabelString = string.Empty;
	[SerializeField]
	Button casualButton;
	[SerializeField]
	Button advancedButton;
	[SerializeField]
	Button hardButton;
	[SerializeField]
	Button customButton;
	DifficultyModeRecord modeOnOpen;
	[SerializeField]
	Button okButton;
	[SerializeField]
	Button cancelButton;
	
	public event EventHandler OKButtonPressed;
	public event EventHandler CancelButtonPressed;
	
	// Creates a new dialog.
	public static DifficultySettingsDialog Create() {
		return Prefabs.Instance.InstantiatePrefab<DifficultySettingsDialog>();
	}
	
	// Initializes the dialog.
	void Start() {
		
		settings = Game.Settings.DifficultyMode;
		this.modeOnOpen = this.settings.GetCurrentModeRecord();
		
		this.hintSliderLabelString = GameStrings.Instance.GetString(this.hintSliderLabel.GetComponent<LocalizableString>().StringKey);
		this.skipSliderLabelString = GameStrings.Instance.GetString(this.skipSliderLabel.GetComponent<LocalizableString>().StringKey);
		ReadSettings();
		
		Invoke("UpdateRechargeLabels", 0);
		UpdateModeButtonsState();
		
	}
	
	// Reads the settings to the controls.
	void ReadSettings() {
		
		readingSettings = true;
		tutorialToggle.isOn = settings.IsTutorialEnabled;
		glintToggle.isOn = settings.IsGlintEnabled;
		hoHightlightToggle.isOn = settings.IsHOHighlightEnabled;
		blackBarToggle.isOn = settings.IsBlackBarEnabled;
		hintToggle.isOn = settings.IsHintEnabled;
		skipToggle.isOn = settings.IsSkipEnabled;
		hintSlider.value = settings.HintRechargeTime;
		skipSlider.value = settings.SkipRechargeTime;
		readingSettings = false;
		
	}
	
	// Saves the settings from the controls.
	void SaveSettings() {
		
		settings.IsTutorialEnabled = tutorialToggle.isOn;
		settings.IsGlintEnabled = glintToggle.isOn;
		settings.IsHOHighlightEnabled = hoHightlightToggle.isOn;
		settings.IsBlackBarEnabled = blackBarToggle.isOn;
		settings.IsHintEnabled = hintToggle.isOn;
		settings.IsSkipEnabled = skipToggle.isOn;
		settings.HintRechargeTime = (int)hintSlider.value;
		settings.SkipRechargeTime = (int)skipSlider.value;
		
	}
	
	// Handles updating the state of a mode selection button.
	void SetButtonPressed(Button button, bool isPressed) {
		
		button.SetRespondable(!isPressed);
		button.State = (isPressed ? Button.ButtonState.Pressed : Button.ButtonState.Idle);	
		
	}
	
	// Updates the state of mode selection buttons according to 
	// the state of the difficulty mode object.
	void UpdateModeButtonsState() {
		
		string modeName = settings.Name;
		SetButtonPressed(casualButton, false);
		SetButtonPressed(advancedButton, false);
		SetButtonPressed(hardButton, false);
		SetButtonPressed(customButton, false);
		if (modeName == "CASUAL") {
			SetButtonPressed(casualButton, true);
		} else if (modeName == "ADVANCED") {
			SetButtonPressed(advancedButton, true);
		} else if (modeName == "HARD") {
			SetButtonPressed(hardButton, true);
		} else {
			SetButtonPressed(customButton, true);
		}
		
		BroadcastMessage("OnUpdateControlsState", modeName ?? string.Empty, SendMessageOptions.DontRequireReceiver);
		
	}
	
	// Updates the labels near the recharge time sliders.
	void UpdateRechargeLabels() {
		
		hintSliderLabel.text = string.Format(hintSliderLabelString, hintSlider.value);
		skipSliderLabel.text = string.Format(skipSliderLabelString, skipSlider.value);
		UpdateControlState();
		
	}
	
	// Updates the state of the dialog in case the settings are not being read.
	void UpdateControlState() {
		
		if (!readingSettings) {
			SaveSettings();
			UpdateModeButtonsState();
		}
		
	}
	
	// Selects the passed predefined mode as current mode and reads its values to the controls.
	void SelectPredefinedMode(string modeName) {
		
		settings.Name = modeName;
		UpdateModeButtonsState();
		ReadSettings();
		
	}
	
	// Invoked when a button on the dialog is pressed.
	void OnPress(Button button) {
		
		if (button == okButton) {
			settings.Save();
			Close();
			OnOKButtonPressed();
		} 
		if (button == cancelButton) {
			this.settings.SetPredefinedMode(this.modeOnOpen);
			Close();
			OnCancelButtonPressed();
		}
		if (button == casualButton) {
			SelectPredefinedMode("CASUAL");
		} else if (button == advancedButton) {
			SelectPredefinedMode("ADVANCED");
		} else if (button == hardButton) {
			SelectPredefinedMode("HARD");
		} else if (button == customButton) {
			SelectPredefinedMode(null);
		}
		
	}
	
	// Raises the OK button pressed event.
	protected virtual void OnOKButtonPressed() {
		if (OKButtonPressed != null) {
			OKButtonPressed(this, EventArgs.Empty);
		}
	}
	
	// Raises the cancel button pressed event.
	protected virtual void OnCancelButtonPressed() {
		if (CancelButtonPressed != null) {
			CancelButtonPressed(this, EventArgs.Empty);
		}
	}
	
}
