using GameLogic;
using ObjectsExtensionMethods;
using UnityEngine;

public class MinigamePanelController : MonoBehaviour
{
    [SerializeField]
    private bool onEventCompleted = false;

    [SerializeField]
    private string panelModeOnDestroy = "Quest";

    [SerializeField]
    private bool onStartLongAction = true;

    public string minigameHelpKey;

    void Start()
    {

    }

    void OnDestroy()
    {
        if (panelModeOnDestroy != null && panelModeOnDestroy != string.Empty && Panel.Instance != null)
            Panel.Instance.SetMode(panelModeOnDestroy, false);
    }

    public void ChangeToCompletedState()
    {
        if (enabled && onEventCompleted)
        {
            Panel.Instance.GetMode<PanelModeMinigame>().SetMinigameHelpKey(minigameHelpKey).Activate();
        }
    }

    public void SetCompletedState()
    {
        ChangeToCompletedState();
    }

    void StartLongAction()
    {
        if (enabled && onStartLongAction)
        {
            Panel.Instance.GetMode<PanelModeMinigame>().SetMinigameHelpKey(minigameHelpKey).Activate();
        }
    }
}
