/*
 * Fades a separate shadow object out when the drag object is taken and back in when it returns
 * home.
 */
using UnityEngine;
using GameLogic;
using ObjectsExtensionMethods;


public class DragObjectShadowHider : MonoBehaviour
{
	[SerializeField] private GameObject shadow;
	[SerializeField] private float onTakeOpacity = 0;
	[SerializeField] private float onReturnOpacity = 1;
	[SerializeField] private float fadeTime = 0.2f;
	
	void Start () {
		// Applied instantly at start, so the shadow begins at its resting opacity.
		shadow.SetOpacity(onReturnOpacity);
	}

	public void OnTake()
	{
		shadow.ChangeOpacityTo(onTakeOpacity, fadeTime);
	}

	public void OnReturnToHome(DragObject dragObject)
	{
		shadow.ChangeOpacityTo(onReturnOpacity, fadeTime);
	}
}
