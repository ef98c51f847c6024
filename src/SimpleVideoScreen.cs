/*
 * Plays a full-screen video after an optional delay, fading it in over videoFadeTime, and loads
 * the next scene when playback finishes. Unlike the loading screen, it leaves the player's stripe,
 * destroy and background settings unchanged and passes skipDelay through as the skip delay.
 */
using ObjectsExtensionMethods;
using UnityEngine;
using TransformExtensionsClass = ObjectsExtensionMethods.TransformExtensionsClass;
using UnityEngine.SceneManagement;
using ObjectsExtensionMethodsClass = ObjectsExtensionMethods.ObjectsExtensionMethodsClass;

public class SimpleVideoScreen : MonoBehaviour
{
	[SerializeField]
	private string path;
	[SerializeField]
	private AudioClip audioClip;
	[SerializeField]
	private float videoStartDelay;
	[SerializeField]
	private Subtitles.SubtitleRecord[] subtitiles;
	[SerializeField]
	private string nextScreenName;

	[SerializeField]
	private float videoFadeTime = 0.5f;
	[SerializeField]
	private float skipDelay = 3;

	private void Start()
	{
		if (videoStartDelay == 0)
		{
			Play();
		}
		else
		{
			// Invoke calls Play by its name string, while a delay of 0 starts playback directly in
			// Start.
			Invoke("Play", videoStartDelay);
		}
	}

	private void Play()
	{
		var videoPlayer = FullScreenVideoPlayer.Create();
		videoPlayer.VideoPath = path;
		videoPlayer.AudioClip = audioClip;
		videoPlayer.SkipDelayTime = skipDelay;
		videoPlayer.Subtitles.subtitileRecords = subtitiles;
		videoPlayer.PlayingFinished += (sender, e) => OnPlayingFinished();
		videoPlayer.Play();

		// Opacity is set to zero after Play starts and then faded from 0 to 1.
		videoPlayer.SetOpacity(0);
		videoPlayer.ChangeOpacity(0, 1, videoFadeTime);
	}

	private void OnPlayingFinished()
	{
		SceneManager.LoadScene(nextScreenName);
	}
}
