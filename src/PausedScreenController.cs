/*
 * Creates one paused-screen instance from the prefab when the application loses focus, and
 * destroys it 0.1 seconds after focus returns.
 */
using UnityEngine;

public class PausedScreenController : MonoBehaviour {
	[SerializeField]
	private GameObject pausedPrefab;
	private GameObject pausedScreen;

	void OnApplicationFocus(bool focusStatus)
	{
		if (!focusStatus)
		{
			if(pausedScreen == null)
				pausedScreen = Instantiate(pausedPrefab);
		}
		else if (pausedScreen != null)
		{
			Destroy(pausedScreen, 0.1f);
			// Clearing the reference at once lets a quick loss of focus create a fresh instance
			// while the old one still waits to be destroyed.
			pausedScreen = null;
		}
	}
}
