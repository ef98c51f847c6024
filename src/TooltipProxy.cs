/*
 * Forwards tooltip requests to another object's ITooltipSource, which is looked up once in Awake.
 */
using UnityEngine;

public class TooltipProxy : MonoBehaviour, ITooltipSource
{
    [SerializeField] private GameObject tooltipObject;
    private ITooltipSource tooltipSource;

    void ITooltipSource.UpdateTooltip(TextTooltip tooltip)
    {
        tooltipSource.UpdateTooltip(tooltip);
    }

    private void Awake()
    {
        tooltipSource = tooltipObject.GetComponent<ITooltipSource>();
    }
}
