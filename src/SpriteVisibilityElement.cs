/*
 * One of the alternative sprites of a swapper item's view (e.g. one turn of a piece). IsOn tells
 * whether it is the one shown now, read from its branch visibility.
 */
using UnityEngine;
using ObjectsExtensionMethods;

public class SpriteVisibilityElement : MonoBehaviour
{
    public bool IsOn
    {
        get
        {
            return gameObject.IsVisible();
        }
    }
}
