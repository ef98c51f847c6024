/*
 * On focus, stops the pointer follower so the key stays where it is, then runs the key-down action
 * holder; a missing follower is skipped.
 */
using UnityEngine;

namespace LocalMinigames.Lock
{
    public class LockpickControlDown : MonoBehaviour
    {
        [SerializeField]
        GameObject keyDownHolder;
        [SerializeField]
        MouseStalker mouseStalker;
        
        void OnFocusIn()
        {
            if(mouseStalker != null)
            {
                mouseStalker.enabled = false;
            }
            MoveKeyDown();
        }

        void MoveKeyDown()
        {
            SingleAction.ExecuteHolder(keyDownHolder);
        }
    }
}
