/*
 * Rotates the held swapper item by sending OnClickBegin, with this component as the argument, to
 * the first visible view under it. Nothing happens when no item is selected, and views without a
 * handler raise no error.
 */
using UnityEngine;
using Minigames;

public class SwapperItemRotator : MonoBehaviour
{
    public Swapper swapper;

    public void RotateItem()
    {
        var selectedItem = swapper.GetSelectedItem();
        if (selectedItem)
        {
            var views = selectedItem.GetComponentsInChildren<SpriteVisibilityElement>();
            foreach (SpriteVisibilityElement view in views)
            {
                if (view.IsOn)
                {
                    view.gameObject.SendMessage("OnClickBegin", this, SendMessageOptions.DontRequireReceiver);
                    break;
                }
            }
        }
    }

}
