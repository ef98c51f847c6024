/*
 * Plays a full-screen video after an optional delay, then shows the continue object and waits for
 * a tap before loading the next scene. A cheat-skip message loads the next scene at any time. The
 * player is configured to stay after finishing, without black stripes, and with a background that
 * does not respond.
 */
using ObjectsExtensionMethods;
using UnityEngine;
using TransformExtensionsClass = ObjectsExtensionMethods.TransformExtensionsClass;
using UnityEngine.SceneManagement;
using ObjectsExtensionMethodsClass = ObjectsExtensionMethods.ObjectsExtensionMethodsClass;

public class SimpleLoadingScreen : MonoBehaviour
{
	[SerializeField]
	private string videoPath;
	[SerializeField]
	private AudioClip audioClip;
	[SerializeField]
	private float videoStartDelay;
	[SerializeField]
	private Subtitles.SubtitleRecord[] subtitiles;
	[SerializeField]
	private GameObject continueObject;
	[SerializeField]
	private string nextScreenName;

	[SerializeField]
	private float videoFadeTime = 0.5f;

	private bool allowToClose;

	private void Start()
	{
		if (continueObject)
		{
			continueObject.SetActive(false);
		}

		if(videoStartDelay == 0)
		{
			Play();
		}
		else
		{
			// Invoke finds Play by its name string, so renaming the method breaks the delayed
			// start.
			Invoke("Play", videoStartDelay);
		}
	}

	private void Play()
	{
		var videoPlayer = FullScreenVideoPlayer.Create();
		videoPlayer.VideoPath = videoPath;
		videoPlayer.AudioClip = audioClip;
		videoPlayer.SkipDelayTime = -1;
		videoPlayer.Subtitles.subtitileRecords = subtitiles;
		videoPlayer.ShowBlackStripes = false;
		videoPlayer.DestroyOnFinished = false;
		videoPlayer.RespondableBackground = false;
		videoPlayer.PlayingFinished += (sender, e) => OnPlayingFinished();
		videoPlayer.Play();

		// Opacity is set to zero after Play starts and is then raised from 0 to 1 over
		// videoFadeTime.
		videoPlayer.SetOpacity(0);
		videoPlayer.ChangeOpacity(0, 1, videoFadeTime);
	}

	private void OnPlayingFinished()
	{
		// Until this runs, taps are ignored.
		allowToClose = true;

		if (continueObject)
		{
			continueObject.SetActive(true);
		}
	}

	private void LoadNextScreen()
	{
		SceneManager.LoadScene(nextScreenName);
	}

	private void OnClickBegin()
	{
		// Clearing enabled first makes a second tap or skip do nothing while the scene loads.
		if(allowToClose && enabled)
		{
			enabled = false;
			LoadNextScreen();
		}
	}

	private void OnCheatSkipPressed()
	{
		if(enabled)
		{
			enabled = false;
			LoadNextScreen();
		}
	}
}
