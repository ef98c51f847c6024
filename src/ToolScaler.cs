/*
 * Drives a tool's scale by state: hand size when taken, inventory size while returning or
 * attached, and a larger, raised, unmasked look while an inventory tool is focused. Focus raises
 * the children's sorting order once and unfocus lowers it back; on unfocus the mask comes back
 * only after the shrink finishes, through the scale's final message.
 */
using UnityEngine;
using ObjectsExtensionMethods;

public class ToolScaler : MonoBehaviour
{
    private Tool tool;
    private ToolMaskController maskController;
    private bool sortingOrderChanged;

    [SerializeField]
    public Vector2 scaleInInventory = new Vector2(0.5f, 0.5f);
    
    [SerializeField]
    private Vector2 scaleFocused = new Vector2(0.8f, 0.8f);
    
    [SerializeField]
    private Vector2 scaleInHand = new Vector2(1.0f, 1.0f);

    [SerializeField]
    private float upScaleTime = 0.2f;
    
    [SerializeField]
    private float downScaleTime = 0.2f;

    [SerializeField]
    private Vector2 additionalFocusedOffset = new Vector2(0, 0.05f);

    [SerializeField]
    private int additionalFocusedOrder = 10000;

    private void Awake()
    {
        tool = GetComponent<Tool>();
        maskController = GetComponent<ToolMaskController>();
    }

    private void OnTake()
    {
        this.ScaleTo(scaleInHand, upScaleTime);
    }

    private void OnRetake()
    {
        this.ScaleTo(scaleInHand, upScaleTime);
    }

    public void OnStartReturning(DragObject dragObject)
    {
        this.ScaleTo(scaleInInventory, downScaleTime);
    }

    public void OnReturnToHome(DragObject dragObject)
    {
        this.SetScale(scaleInInventory);
    }

    public void OnToolAttachToHolder()
    {
        this.SetScale(scaleInInventory);
    }

    public void OnDescendantFocusIn()
    {
        ChangeStateToFocused();
    }

    public void OnDescendantFocusOut()
    {
        ChangeStateToUnfocused();
    }

    public void OnFocusIn()
    {
        ChangeStateToFocused();
    }

    public void OnFocusOut()
    {
        ChangeStateToUnfocused();
    }

    private void ChangeStateToFocused()
    {
        // sortingOrderChanged keeps the order from being raised twice when both the focus and
        // descendant focus messages arrive.
        if (tool.IsInInventory && sortingOrderChanged == false)
        {
            gameObject.AddToChildrenSortingOrder(additionalFocusedOrder);
            sortingOrderChanged = true;

            SetMaskActive(false);
            // With the defaults an inventory tool grows from 0.5 to 0.8 in 0.2 s and shifts 0.05
            // up.
            this.ScaleTo(scaleFocused, upScaleTime).SetFinalMessage(null, null);
            this.MoveTo(additionalFocusedOffset.x, additionalFocusedOffset.y, upScaleTime);
        }
    }

    private void ChangeStateToUnfocused()
    {
        // The order is restored even if the tool left the inventory while focused.
        if (sortingOrderChanged)
        {
            gameObject.AddToChildrenSortingOrder(-additionalFocusedOrder);
            sortingOrderChanged = false;
        }

        if (tool.IsInInventory)
        {
            this.MoveTo(0, 0, downScaleTime);
            this.ScaleTo(scaleInInventory, downScaleTime).SetFinalMessage(gameObject, "SetMaskActive", true);
        }
    }

    private void SetMaskActive(bool isActive)
    {
        // Has no effect outside the inventory or without a ToolMaskController.
        if (tool.IsInInventory && maskController != null)
        {
            maskController.IsMaskedNow = isActive;
        }
    }
}
