/*
 * On Start, and in edit mode too, replaces the text of the Text component on the same object with
 * the localized string for the inspector-set key.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class LocalizableString : MonoBehaviour 
{
    [SerializeField]
    private string stringKey;

    public string StringKey
    {
        get
        {
            return stringKey;
        }
    }

    void Start()
    {
        SetStringFromKey();
    }

    private void SetStringFromKey()
    {
        Text textComponent = GetComponent<Text>();
        textComponent.text = GameStrings.Instance.GetString(StringKey);
    }
}
