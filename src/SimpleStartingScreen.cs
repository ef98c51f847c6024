/*
 * Fades itself in, then loads the next scene after timeToShow seconds, or on a tap once fully
 * opaque, or on a cheat skip. It carries itself into the new scene briefly and is then destroyed.
 */
using ObjectsExtensionMethods;
using UnityEngine;
using ObjectsExtensionMethodsClass = ObjectsExtensionMethods.ObjectsExtensionMethodsClass;
using UnityEngine.SceneManagement;

public class SimpleStartingScreen : MonoBehaviour
{
	[SerializeField]
	private string nextScreenName;

	[SerializeField]
	private float fadeInTime = 0.3f;//s
	[SerializeField]
	private float timeToShow = 3;//s
    [SerializeField]
    private float destroyDelay = 0.3f;//s

	private float timeFromStart;
	private float currentOpacity;

	private void Update()
	{
		timeFromStart += Time.deltaTime;
		// Lerp clamps, so with a fadeInTime of 0.3 the opacity is exactly 1 from 0.3 s on, and
		// from then taps are accepted.
		currentOpacity = Mathf.Lerp(0f, 1f, timeFromStart / fadeInTime);
		this.SetOpacity(currentOpacity);
		if(timeFromStart >= timeToShow)
		{
			enabled = false;
			LoadNextScreen();
		}
	}

	private void OnClickBegin()
	{
		if( currentOpacity == 1 && enabled)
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

	private void LoadNextScreen()
	{
        // The object is kept across the load and destroyed destroyDelay seconds later, so it stays
        // on screen while the next scene appears.
        DontDestroyOnLoad(gameObject);
		SceneManager.LoadScene(nextScreenName);
        Destroy(gameObject, destroyDelay);
	}
}
