/*
 * Shows the current player's name on a main-menu button, refreshing it every frame, and opens the
 * player list when pressed. On Start, a corrupted or empty player database makes the parent
 * MainMenu unresponsive. After half a second it then shows either the corruption notice followed
 * by the new-player dialog, or the new-player dialog directly. Both paths make the menu responsive
 * again. Before listing players, a press checks the database and first announces any removed
 * profiles.
 */
using UnityEngine;
using UnityEngine.UI;
using ObjectsExtensionMethods;

public class ChangePlayerButton : MonoBehaviour
{
    [SerializeField]
    private Text textField;

    [SerializeField]
    private string profileIsCorruptedMessageKey = "PROFILE_IS_CORRUPTED";

    [SerializeField]
    private string corruptedProfileRemovedMessageKey = "CORRUPTED_PROFILES_REMOVED";

    void Start()
    {
        textField.text = string.Empty;

        if (PlayerDB.Instance.IsCorrupted)
        {
            GetComponentInParent<MainMenu>().SetRespondable(false);
            // Invoke calls methods by name, so renaming ShowCorruptedMessage or
            // OpenNewPlayerDialog silently breaks the delayed call.
            Invoke("ShowCorruptedMessage", 0.5f);

            // Cleared at once, so a later Start does not schedule the corruption notice again.
            PlayerDB.Instance.IsCorrupted = false;
        }
        else if (PlayerDB.Instance.IsEmpty)
        {
            GetComponentInParent<MainMenu>().SetRespondable(false);
            Invoke("OpenNewPlayerDialog", 0.5f);
        }
    }

    void ShowCorruptedMessage()
    {
        GetComponentInParent<MainMenu>().SetRespondable(true);

        OKDialog dialog = OKDialog.Create();
        dialog.SetTextKey(profileIsCorruptedMessageKey);
        dialog.OKButtonPressed += (s, e) => 
            {
                OpenNewPlayerDialog();
            };
    }

    void OpenNewPlayerDialog()
    {
        GetComponentInParent<MainMenu>().SetRespondable(true);
        EnterPlayerNameDialog.Create(useDefaultName: true);
    }

    void Update()
    {
        UpdatePlayerName();
    }

    void UpdatePlayerName()
    {
        textField.text = PlayerDB.Instance.CurrentPlayerName ?? string.Empty;
    }

    void OnPress()
    {
        // A false result leads to the removed-profiles notice, whose OK button then opens the same
        // list.
        if (PlayerDB.Instance.CheckAndRemoveInvalidPlayers())
        {
            PlayerListDialog.Create();
        }
        else
        {
            ShowCorruptedProfilesRemovedMessage();
        }
    }

    void ShowCorruptedProfilesRemovedMessage()
    {
        OKDialog dialog = OKDialog.Create();
        dialog.SetTextKey(corruptedProfileRemovedMessageKey);
        dialog.OKButtonPressed += (s, e) =>
        {
            PlayerListDialog.Create();
        };
    }
}
