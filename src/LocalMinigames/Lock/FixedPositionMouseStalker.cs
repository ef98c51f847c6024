/*
 * Follows the pointer like its base class but can lock either axis: it records the position before
 * the base update moves the object, then writes the recorded x or y back.
 */
using UnityEngine;

namespace LocalMinigames.Lock
{
    public class FixedPositionMouseStalker : MouseStalker
    {
        [SerializeField]
        bool fixedX;
        [SerializeField]
        bool fixedY;

        Vector3 newPosition;
        float originalX;
        float originalY;

        protected override void Update()
        {
            // These must be read before base.Update, because that call is what moves the object.
            originalX = transform.position.x;
            originalY = transform.position.y;
            base.Update();
            newPosition = transform.position;
            if (fixedX)
            {
                newPosition.x = originalX;
            }
            if (fixedY)
            {
                newPosition.y = originalY;
            }
            transform.position = newPosition;
        }
    }
}
