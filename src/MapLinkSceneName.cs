/*
 * On link initialization, looks up LINK_TOOLTIP_ plus the upper-cased container ID and shows it in
 * the label; with no such string the label keeps its text.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapLinkSceneName : MonoBehaviour 
{
    private const string tooltipFormatString = "LINK_TOOLTIP_{0}";

    [SerializeField]
    private Text UIText;

    public void OnMapLinkInitialized(MapLink mapLink)
    {
        string tooltipKey = string.Format(tooltipFormatString, mapLink.Container.ID.ToUpper());
        if (GameStrings.Instance.HasString(tooltipKey))
        {
            UIText.text = GameStrings.Instance.GetString(tooltipKey);
        }
    }
}
