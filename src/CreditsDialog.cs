/*
 * A dialog that closes itself and raises OKButtonPressed when the press it receives comes from
 * okButton; presses from any other button are ignored.
 */
using System;
using UnityEngine;

public class CreditsDialog : Dialog
{
    public static CreditsDialog Create()
    {
        return Prefabs.Instance.InstantiatePrefab<CreditsDialog>();
    }

    [SerializeField] Button okButton;

    public event EventHandler OKButtonPressed;

    public void OnPress(Button button)
    {
        if (button != okButton) return;
        // Close destroys the dialog and raises Closed before OKButtonPressed is raised.
        Close();
        OnOKButtonPressed();
    }

    protected virtual void OnOKButtonPressed()
    {
        if (OKButtonPressed != null) OKButtonPressed(this, EventArgs.Empty);
    }
}
