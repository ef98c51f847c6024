using System;
using UnityEngine;


/// <summary>
/// Animates the slider on the difficulty options dialog.
/// </summary>
public class DifficultySettingsDialogSlider : MonoBehaviour {
	
	[Serializable]
	public class SliderPosition {
		
		public string modeName;
		public Transform anchor;
		
	}
	
	[SerializeField]
	float moveTime = 0.5f;
	[SerializeField]
	SliderPosition[] modes;
	bool isInitialized;
	
	// Invoked to move the slider to a specific position denoting a specific mode.
	void OnUpdateControlsState(string modeName) {
		
		Vector3 sliderPosition = GetPosition(modeName);
		if (Array.Find(modes, x => x.modeName == modeName) == null) {
			return;
		}
		if (isInitialized) {
			this.MoveTo(sliderPosition.x, sliderPosition.y, moveTime, false);
		} else {
			transform.localPosition = sliderPosition;
			isInitialized = true;
		}
		
	}
	
	// Returns the anchor for the specifies mode.
	Vector3 GetPosition(string modeName) {
		SliderPosition sliderPosition = Array.Find(modes, x => x.modeName == modeName);
		return (sliderPosition != null ? sliderPosition.anchor.localPosition : Vector3.zero);
	}
	
}
