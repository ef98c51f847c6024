/*
 * Passes containerID, "ExtraScreen" unless set in the Inspector, to Game.Instance.LoadScene when
 * pressed.
 */
using UnityEngine;

public class MMExtraScreenButton : MonoBehaviour
{
    [SerializeField]
    private string containerID = "ExtraScreen";

	void OnPress ()
	{
		Game.Instance.LoadScene(containerID);
	}
}
