/*
 * Hides an object while a zoom is open, either at once or by fading its opacity over fadeTime, and
 * restores it when the zoom closes.
 */
using UnityEngine;
using ObjectsExtensionMethods;

public class ZoomZoneObjectHideIfZoomOpened : MonoBehaviour
{
	[SerializeField]
	GameObject objectToHide;

	[SerializeField]
	float fadeTime;

	public void OnZoomCreated(Zoom zoom)
	{
		// A fade time of exactly zero switches visibility; any other value fades opacity instead.
		if (fadeTime == 0)
		{
			objectToHide.SetVisible( false );
		}
		else
		{
			objectToHide.ChangeOpacityTo( 0f, fadeTime );
		}
	}

	public void OnZoomDestroyed(Zoom zoom)
	{
		if (fadeTime == 0)
		{
			objectToHide.SetVisible( true );
		}
		else
		{
			objectToHide.ChangeOpacityTo( 1f, fadeTime );
		}
	}
}
