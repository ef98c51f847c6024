/*
 * Fades the main menu in on start and provides the static route back to this scene.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    static string unitySceneName = "MainMenu";

    void Start()
    {
        if (Game.Instance == null)
        {
            // If the menu opens while no Game instance exists, the required level is loaded first.
            Game.LoadRequiredLevel();
        }

        if (ModalWindowManager.Instance != null && Fade.Instance != null)
        {
            Fade.Instance.SetZPosition("GameModals", 20000);
            // Snaps the fade to 1 instantly, then takes it to 0 over half a second.
            Fade.Instance.FadeTo(1, 0);
            Fade.Instance.FadeTo(0, 0.5f);
        }
        
    }

    public static void ExitToMainMenu()
    {
        // The current player is saved and any Panel is destroyed before the scene switch.
        PlayerDB.Instance.CurrentPlayer.Save();

        if (Panel.Instance != null)
        {
            Panel.Instance.Destroy();
        }

        Game.Instance.LoadScene(unitySceneName);
    }
}
