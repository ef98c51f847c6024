/*
 * Supplies tooltip text by looking up the configured key in the game strings.
 */
using UnityEngine;

public class TooltipSource : MonoBehaviour, ITooltipSource
{
    [SerializeField] private string stringKey;

    void ITooltipSource.UpdateTooltip(TextTooltip tooltip)
    {
        tooltip.Text = GameStrings.Instance.GetString(stringKey);
    }
}
