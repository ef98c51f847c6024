using System;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Represents a dialog for changing system settings.
/// </summary>
public class OptionsDialog : Dialog {
	
	bool isInFullscreen;
	[SerializeField]
	Slider musicVolumeSlider;
	[SerializeField]
	Slider soundVolumeSlider;
	[SerializeField]
	Slider voiceVolumeSlider;
	[SerializeField]
	Toggle fullScreenToggle;
	[SerializeField]
	Toggle customCursorToggle;
	[SerializeField]
	Button okButton;
	[SerializeField]
	Button cancelButton;
	[SerializeField]
	Button changeModeButton;
	[SerializeField]
	AudioSource testMusic;
	[SerializeField]
	AudioSource testSound;
	[SerializeField]
	AudioSource testVoice;
	bool dialogLoaded = false;
	
	public event EventHandler OKButtonPressed;
	public event EventHandler CancelButtonPressed;
	
	// Creates a new dialog.
	public static OptionsDialog Create() {
		return Prefabs.Instance.InstantiatePrefab<OptionsDialog>();
	}
	
	// Initializes the dialog.
	void Start() {
		
		Game.Settings.SystemSettings.Save();
		UpdateFullScreenToggle();
		customCursorToggle.isOn = Game.Cursor.IsCustom;
		musicVolumeSlider.value = Game.Settings.SystemSettings.MusicVolume;
		soundVolumeSlider.value = Game.Settings.SystemSettings.SoundVolume;
		voiceVolumeSlider.value = Game.Settings.SystemSettings.VoiceVolume;
		dialogLoaded = true;
		
	}
	
	// Checks if the toggle on the scrren mode button should be changed automaticlly.
	void Update() {
		
		// the user can change the fullscreen mode so reflect the change on the toggle
		if (isInFullscreen != Screen.fullScreen) {
			UpdateFullScreenToggle();
		}
		
	}
	
	// Saves the new music volume settings and plays some music to test it.
	public void OnMusicSliderChange() {
		
		Game.Settings.SystemSettings.MusicVolume = musicVolumeSlider.value;
		if (dialogLoaded && !testMusic.isPlaying) {
			testMusic.Play();
		}
		
	}
	
	// Saves the new sound volume settings and plays a sound to test it.
	public void OnSoundSliderChange() {
		
		Game.Settings.SystemSettings.SoundVolume = soundVolumeSlider.value;
		if (dialogLoaded && !testSound.isPlaying) {
			testSound.Play();
		}
		
	}
	
	// Saves the new voice volume settings and plays a voice to test it.
	public void OnVoiceSliderChange() {
		
		Game.Settings.SystemSettings.VoiceVolume = voiceVolumeSlider.value;
		if (dialogLoaded && !testVoice.isPlaying) {
			testVoice.Play();
		}
		
	}
	
	// Saves the usage of the custom cursor.
	public void OnCustomCursorToggleChange() {
		
		Game.Settings.SystemSettings.CustomCursor = customCursorToggle.isOn;
		
	}
		
	// Updates the screen mode toggle according to the status of the current screen mode.
	void UpdateFullScreenToggle() {
		
		isInFullscreen = Game.Settings.SystemSettings.FullScreen;
		fullScreenToggle.isOn = isInFullscreen;
		
	}
	
	// Invoked when a button on the dialog is pressed.
	void OnPress(Button button) {
		
		if (button == okButton) {
			Game.Settings.SystemSettings.FullScreen = fullScreenToggle.isOn;
			Game.Settings.SystemSettings.Save();
			Close();
			OnOKButtonPressed();
		} 
		if (button == cancelButton) {
			Game.Settings.SystemSettings.Load();
			Close();
			OnCancelButtonPressed();
		}
		if (button == changeModeButton) {
			gameObject.SetActive(false);
			DifficultySettingsDialog dialog = DifficultySettingsDialog.Create();
			dialog.OKButtonPressed += (sender, e) => {
				gameObject.SetActive(true);
			};
			dialog.CancelButtonPressed += (sender, e) => {
				gameObject.SetActive(true);
			};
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
