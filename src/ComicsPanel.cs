/*
 * Drives a comic panel's UI: it shows localized text, shows or hides a continue label, and passes
 * presses and skip requests on to the current playfield. It does this by broadcasting messages to
 * the playfield and its children, and does nothing when no playfield exists.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ComicsPanel : MonoBehaviour
{
    [SerializeField] private Text textField;
    [SerializeField] private Text continueTextField;

    public string Text
    {
        get { return textField.text; }
        // A null value clears the field; any other value is used as a key and looked up through
        // GameStrings before it is shown.
        set { textField.text = (value != null ? GameStrings.Instance.GetString( value ) : string.Empty); }
    }

    public bool ContinueButtonVisible
    {
        get { return continueTextField.IsActive(); }
        set { continueTextField.gameObject.SetActive( value ); }
    }

    private void OnClickBegin()
    {
        if ( Playfield.Current != null )
            Playfield.Current.BroadcastMessage( "OnComicsPanelPressed", this, SendMessageOptions.DontRequireReceiver );
    }

    private void BroadcastSkipMessage()
    {
        if ( Playfield.Current != null )
            Playfield.Current.BroadcastMessage( "OnComicsSkipButtonPressed", this,
                SendMessageOptions.DontRequireReceiver );
    }


    public void OnPressSkipButton()
    {
        BroadcastSkipMessage();
    }

    void OnCheatSkipPressed()
    {
        // The cheat skip only broadcasts while the sibling availability controller reports the
        // element as available.
        if ( GetComponent<PanelElementAvailabilityController>().IsElementAvailable )
        {
            BroadcastSkipMessage();
        }
    }

}
