/*
 * Hides the panel's hourglass picture while an object flies toward this indicator and shows it
 * again when the flight ends.
 */
using UnityEngine;
using UnityEngine.UI;


public class HourglassFlyTarget : HOEventIndicator
{
	//
	// Fields
	//
	[SerializeField]
	private HourglassPanel hourglassPanel;

	//
	// Methods
	//
	private void OnObjectFlyStarted()
	{
		this.hourglassPanel.IsHourglassPictureVisible = false;
	}

	private void OnObjectFlyFinished()
	{
		this.hourglassPanel.IsHourglassPictureVisible = true;
	}
}
