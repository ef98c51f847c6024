/*
 * A localized yes/no dialog built with Create and SetTextKey, which returns the dialog for
 * chaining. Presses close the dialog first and then raise the matching event. A cheat skip does
 * the same for the default button, which is No unless DefaultButtonIsYes is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class YesNoDialog : Dialog
{
    //
    // Fields
    //
    [SerializeField]
    private Text textField;
    [SerializeField]
    private Button yesButton;
    [SerializeField]
    private Button noButton;

    //
    // Properties
    //
    public bool DefaultButtonIsYes { get; set; }

    //
    // Events
    //
    public event EventHandler YesButtonPressed;

    public event EventHandler NoButtonPressed;

    //
    // Protected Methods
    //
    #region Protected methods

    protected virtual void OnYesButtonPressed()
    {
        if (YesButtonPressed != null)
        {
            YesButtonPressed(this, EventArgs.Empty);
        }
    }

    protected virtual void OnNoButtonPressed()
    {
        if (NoButtonPressed != null)
        {
            NoButtonPressed(this, EventArgs.Empty);
        }
    }

    #endregion

    //
    // Static Methods
    //
    public static YesNoDialog Create()
    {
        return Prefabs.Instance.InstantiatePrefab<YesNoDialog>();
    }

    //
    // Instance Methods
    //

    public YesNoDialog SetTextKey(string textKey)
    {
        // The key is looked up exactly as given, without trimming.
        textField.text = GameStrings.Instance.GetString(textKey);

        return this;
    }

    //
    // Private methods
    //
    private void OnPress(Button button)
    {
        // A button other than the two fields is ignored, and the dialog stays open.
        if (button == yesButton)
        {
            Close();
            OnYesButtonPressed();
        }
        if (button == noButton)
        {
            Close();
            OnNoButtonPressed();
        }
    }

    //
    // Debug methods
    //
    private void OnCheatSkipPressed()
    {
        // Closing comes before the handler, as in OnPress, so handlers run after the dialog is
        // closed.
        Close();

        if (this.DefaultButtonIsYes)
        {
            this.OnYesButtonPressed();
        }
        else
        {
            this.OnNoButtonPressed();
        }
    }

}
