/*
 * When a fly finishes, sends focus-in and then focus-out to the target object, giving it a brief
 * moment of focus.
 */
using UnityEngine;

    public class FocusOnHOObjectFlyFinished : MonoBehaviour
    {
        [SerializeField] GameObject objectToSendMessage;

        void OnObjectFlyFinished()
    {
        objectToSendMessage.SendMessage("OnFocusIn");
        objectToSendMessage.SendMessage("OnFocusOut");
    }   
    }
