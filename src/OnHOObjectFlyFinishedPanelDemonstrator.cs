/*
 * When a fly finishes, asks the target object to run DemonstratePanelElement, with a receiver
 * required by default.
 */
using GameLogic;
using UnityEngine;
using UnityEngine.UI;

    public class OnHOObjectFlyFinishedPanelDemonstrator : MonoBehaviour
    {
        [SerializeField] GameObject objectToSendMessage;
        void OnObjectFlyFinished()
        {
            objectToSendMessage.SendMessage( "DemonstratePanelElement" );
        }
    }
