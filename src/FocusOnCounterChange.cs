/*
 * When the counter rises to a new positive value, sends OnFocusIn and then OnFocusOut to
 * objectToSendMessage. It can first wait until input is respondable and the fade is not over that
 * object.
 */
using UnityEngine;
using System.Collections;

public class FocusOnCounterChange : MonoBehaviour
{
    [SerializeField]
    GameObject objectToSendMessage;

    int prevCounterValue = 0;

    [SerializeField]
    bool waitForInputAndFade = true;

    void DisplayDigitalValue(int counter)
    {
        // A counter of zero or a repeated value does not trigger, but the stored previous value is
        // updated either way.
        if (counter > 0 && prevCounterValue != counter)
            StartCoroutine(FocusOnObject());

        prevCounterValue = counter;

    }

    IEnumerator FocusOnObject()
    {
        // Polls once per frame until the current playfield's input blocker is respondable and the
        // fade no longer covers the target.
        if (waitForInputAndFade)
            while ((Playfield.Current != null && !Playfield.Current.InputBlocker.IsRespondable) || Fade.Instance.IsOverObject(objectToSendMessage))
                yield return null;

        objectToSendMessage.SendMessage("OnFocusIn");
        objectToSendMessage.SendMessage("OnFocusOut");
    }
   }
