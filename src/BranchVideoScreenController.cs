/*
 * Passes visibility and opacity on to a VideoScreen on the same object, ignores colour and always
 * reports white.
 */
using UnityEngine;


public class BranchVideoScreenController : BranchNodeController {
	VideoScreen _videoScreen;
	/// <summary>
	/// Looks up the VideoScreen on first use and keeps it for later calls.
	/// </summary>
	VideoScreen GetVideoScreen()
	{
		if (_videoScreen == null)
		{
			_videoScreen = GetComponent<VideoScreen>();
		}
		return _videoScreen;
	}
	
	public override void SetParams(Color color, float opacity, bool isVisible) {
		GetVideoScreen().IsVisible = isVisible;
		GetVideoScreen().Opacity = opacity;
	}
	
	public override Color ExtractColor()
	{
		return Color.white;
	}
	
	public override float ExtractOpacity()
	{
		return GetVideoScreen().Opacity;
	}
	
	public override bool ExtractIsVisible()
	{
		return GetVideoScreen().IsVisible;
	}
}
