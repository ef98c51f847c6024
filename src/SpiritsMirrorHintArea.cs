/*
 * Forwards clicks and focus changes from this area to the panel's hint button, but only when that
 * button exists and is globally respondable. A click first sends OnFocusOut to the button, then
 * presses it.
 */
using UnityEngine;

public class SpiritsMirrorHintArea : MonoBehaviour
{
    private HintButton FindHintButton()
    {
        return (Panel.Instance != null) ? Panel.Instance.GetComponentInChildren<HintButton>() : null;
    }

    private void OnClickBegin()
    {
        var hintButton = FindHintButton();
        if (hintButton != null && hintButton.IsGlobalRespondable())
        {
            OnFocusOut();
            hintButton.OnPress();
        }
    }

    private void Dispatch(string message)
    {
        var hintButton = FindHintButton();
        if (hintButton != null && hintButton.IsGlobalRespondable())
        {
            hintButton.gameObject.SendMessage(message);
        }
    }

    private void OnFocusIn()
    {
        Dispatch("OnFocusIn");
    }

    private void OnFocusOut()
    {
        Dispatch("OnFocusOut");
    }
}
