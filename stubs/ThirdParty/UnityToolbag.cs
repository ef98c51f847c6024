// Stand-in for UnityToolbag's SortingLayerExposed: a plain component (in Unity it only exposes the
// renderer's sorting layer in the editor).
using UnityEngine;

namespace UnityToolbag
{
    public class SortingLayerExposed : MonoBehaviour
    {
    }
}
