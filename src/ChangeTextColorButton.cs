/*
 * A Button shown by the colour of its text: one colour per state (Selected uses the pressed
 * colour), set through the text's branch so fades of the branch above still apply. Its box
 * collider can be fitted over the text, for links whose text changes (StrategyGuideTocLink).
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeTextColorButton : Button
{
    [SerializeField]
    private Text textField;

    [SerializeField]
    private Color idleColor = Color.white;

    [SerializeField]
    private Color focusedColor = new Color(1, 0.85f, 0.4f, 1);

    [SerializeField]
    private Color pressedColor = new Color(0.8f, 0.6f, 0.2f, 1);

    public Text TextField
    {
        get
        {
            return textField;
        }
    }

    protected override void ApplyState()
    {
        base.ApplyState();
        if (State == ButtonState.Idle)
        {
            textField.gameObject.SetColor(idleColor);
        }
        else if (State == ButtonState.Focused)
        {
            textField.gameObject.SetColor(focusedColor);
        }
        else
        {
            textField.gameObject.SetColor(pressedColor);
        }
    }

    /// <summary>
    /// Sizes the box collider to the width of the text and the height of its rect, centred on the
    /// text, in this object's local space.
    /// </summary>
    public void SetBoxColliderOverText()
    {
        var textScale = textField.transform.lossyScale;
        var scale = transform.lossyScale;
        var boxCollider = GetComponent<BoxCollider2D>();
        boxCollider.size = new Vector2(textField.preferredWidth * textScale.x / scale.x,
            textField.rectTransform.sizeDelta.y * textScale.y / scale.y);
        boxCollider.offset = transform.InverseTransformPoint(textField.transform.position);
    }
}
