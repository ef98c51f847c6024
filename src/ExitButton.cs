/*
 * Asks for confirmation in a yes/no dialog and quits the game only when Yes is pressed.
 */
using UnityEngine;

public class ExitButton : MonoBehaviour
{
	void OnPress()
    {
        YesNoDialog dialog = YesNoDialog.Create();
        dialog.SetTextKey("REALLY_QUIT_GAME");
        dialog.YesButtonPressed += (s,e) =>
            {
                Game.Quit();
            };
    }
}
