/*
 * Opens the options dialog when the button is pressed.
 */
using UnityEngine;

public class OptionsButton : MonoBehaviour
{
	void OnPress()
	{
		OptionsDialog.Create();
	}
}
