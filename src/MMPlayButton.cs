/*
 * Resumes the last loaded level, optionally in a given section. When LoadLastLoadedLevel reports
 * false, it asks for difficulty and then loads defaultLevel.
 */
using UnityEngine;

public class MMPlayButton : MonoBehaviour
{
    [SerializeField]
    protected string defaultLevel;

    [SerializeField]
    protected string sectionID;

    protected virtual void OnPress()
    {
        StartGame();
    }

    public virtual void StartGame()
    {
        // An empty sectionID is passed as null.
        if (!Game.Instance.LoadLastLoadedLevel(string.IsNullOrEmpty(sectionID) ? null : sectionID))
        {
            DifficultySettingsDialog dialog = DifficultySettingsDialog.Create();
            dialog.OKButtonPressed += (s, e) =>
                {
                    Game.Instance.LoadScene(defaultLevel);
                };
        }

    }

    void OnCheatSkipPressed()
    {
        // The cheat-skip shortcut presses the button only when no fade covers it and the player
        // database is not empty.
        if (!Fade.Instance.IsOverObject(GetComponent<Renderer>()) && !PlayerDB.Instance.IsEmpty)
        {
            OnPress();
        }
    }
}
