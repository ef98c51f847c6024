/*
 * On focus, lets the key follow the pointer again and snaps it to the height of the key-up holder.
 */
using UnityEngine;

namespace LocalMinigames.Lock
{
    public class LockpickControlUp : MonoBehaviour
    {
        [SerializeField]
        GameObject keyUpHolder;
        [SerializeField]
        MouseStalker mouseStalker;
        
        void OnFocusIn()
        {
            if(mouseStalker != null)
            {
                mouseStalker.enabled = true;
            }
            MoveKeyUp();
        }

        void MoveKeyUp()
        {
            Vector3 targetPosition = mouseStalker.transform.position;
            // Only y is replaced, so the key keeps the x position where the pointer left it.
            targetPosition.y = keyUpHolder.transform.position.y;
            mouseStalker.transform.position = targetPosition;
        }
    }
}
