/*
 * Applies the same rules to a DialogBubbleArea instead: its text key gets the computed key, and
 * the component is enabled only when visible.
 */
using UnityEngine;
using GameLogic;

public class CustomDialogBubbleController : CustomBBTController
{
    public override void UpdateAreaVisibilityAndBBT()
    {
        CalculateCurrentState();

        DialogBubbleArea dialogBubbleArea = GetComponent<DialogBubbleArea>();
        if (dialogBubbleArea != null)
        {
            dialogBubbleArea.TextKey = BBTTextKey;
            dialogBubbleArea.enabled = isVisible;
        }
    }

}
