/*
 * Records which DragObjectStarter last picked up this drag object, so drop targets can check it.
 */
using UnityEngine;

namespace GameLogic
{
    public class DragObjectInfo : MonoBehaviour
    {
        public DragObjectStarter DragObjectStarter { get; set; }
    }
}
