using UnityEngine;
using UnityEngine.UI;

public class CreditsLine : MonoBehaviour
{
    [SerializeField] Text textField;
    [SerializeField] Vector3 distanceBefore;
    [SerializeField] Vector3 distanceAfter;
    [SerializeField] bool requestString;

    /// <summary>
    /// Translates the text through GameStrings when requestString is set, and places the line
    /// distanceBefore past basePosition. It returns distanceBefore + distanceAfter for the caller
    /// to add: e.g. (0,-10,0) and (0,-20,0) give (0,-30,0).
    /// </summary>
    public Vector3 SetText(string text, Vector3 basePosition)
    {
        if (requestString)
        {
            text = GameStrings.Instance.GetString(text);
        }
        textField.text = text;
        transform.position = basePosition + distanceBefore;
        return distanceBefore + distanceAfter;
    }
}
