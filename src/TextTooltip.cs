/*
 * Shows a tooltip that follows the current pointer. Each frame it reads the input dispatcher's
 * last hit. When the hovered object changes, or an update is requested, it clears the text and
 * offset and asks that object's ITooltipSource to refill them. Only non-empty text is shown, with
 * x clamped so the text's width stays within minX..maxX.
 */
using ObjectsExtensionMethods;
using UnityEngine;
using UnityEngine.UI;

public class TextTooltip : MonoBehaviour
{
    [SerializeField] private Text UIText;

    [SerializeField] private float minX;
    [SerializeField] private float maxX;

    private float clampMin;
    private float clampMax;
    private bool needClampBordersUpdate;

    private GameObject lastPointedObject;
    private IPointer currentPointer;

    private bool hasTextToShow;

    private bool isVisible;
    public bool IsVisible
    {
        get { return isVisible; }
        set
        {
            isVisible = value;
            // Toggles the text's parent, so the whole tooltip panel appears or disappears
            // together.
            UIText.rectTransform.parent.gameObject.SetActive(isVisible);
        }
    }

    private RectTransform rectTransform;

    public bool RequestUpdateOnNextFrame { get; set; }

    public string Text
    {
        get { return UIText.text; }
        set
        {
            hasTextToShow = !string.IsNullOrEmpty(value);
            UIText.text = value;
            // The width depends on the text, so the clamp borders are recomputed before the next
            // placement.
            needClampBordersUpdate = true;
        }
    }

    public Vector2 Offset { get; set; }

    private void Start()
    {
        rectTransform = UIText.GetComponent<RectTransform>();
        IsVisible = false;
    }

    private void Update()
    {
        GameObject newPointedObject = null;
        var hit = InputDispatcher.Instance.LastHitInfo;
        if (hit != null)
        {
            currentPointer = hit.Pointer;
            newPointedObject = hit.GameObject;
        }

        // With nothing hovered the last object is forgotten, so hovering the same object again
        // triggers a fresh update.
        if (newPointedObject == null)
        {
            if (IsVisible) IsVisible = false;
            hasTextToShow = false;
            lastPointedObject = null;
            return;
        }

        if (newPointedObject != lastPointedObject)
        {
            lastPointedObject = newPointedObject;
            RequestTooltipUpdate();
        }
        else if (RequestUpdateOnNextFrame) RequestTooltipUpdate();

        if (hasTextToShow)
        {
            IsVisible = true;
            if (needClampBordersUpdate) CalcualateClampBorders();
            var pointerPos = currentPointer.WorldPosition + Offset;

            transform.position = new Vector3(
                Mathf.Clamp(pointerPos.x, clampMin, clampMax),
                pointerPos.y
                );
        }
        else if (IsVisible) IsVisible = false;
    }

    private void CalcualateClampBorders()
    {
        // For example, a preferred width of 200 becomes 2, so with minX -5 and maxX 5 the center
        // is clamped to -4..4, keeping both edges inside.
        var width = LayoutUtility.GetPreferredWidth(rectTransform) / 100.0f;
        clampMin = minX + width / 2;
        clampMax = maxX - width / 2;

        needClampBordersUpdate = false;
    }

    private void RequestTooltipUpdate()
    {
        // The reset comes first, so an object without an ITooltipSource, or one that sets no text,
        // shows no tooltip.
        Text = string.Empty;
        Offset = Vector2.zero;
        RequestUpdateOnNextFrame = false;
        var tooltipSource = lastPointedObject.GetComponent<ITooltipSource>();
        if (tooltipSource != null) tooltipSource.UpdateTooltip(this);
    }
}
