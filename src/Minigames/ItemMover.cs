/*
 * Receives OnItemMove and OnItemSetPosition on a minigame piece (swapper item, labyrinth piece,
 * gate). The piece has already been put under its target (cell, waypoint or gate marker), so the
 * target is the parent's origin. OnItemMove slides the piece there over moveTime and then sends
 * OnItemStopped to it; OnItemSetPosition puts it there at once, ending a move still under way.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace Minigames
{
    public class ItemMover : MonoBehaviour
    {
        public float moveTime = 0.3f;

        void OnItemMove()
        {
            // Gates and labyrinth pieces have no OnItemStopped, so none is required.
            transform.MoveTo(0, 0, moveTime).SetFinalMessage(gameObject, "OnItemStopped", null, SendMessageOptions.DontRequireReceiver);
        }

        void OnItemSetPosition()
        {
            transform.localPosition = Vector3.zero;
            Mover mover = GetComponent<Mover>();
            if (mover != null && mover.enabled)
            {
                // A move cut short still ends with OnItemStopped.
                mover.Finish();
            }
        }
    }
}
