/*
 * A table-of-contents entry whose text sits in a Text field and whose target page is held by a
 * sibling PageButton.
 */
using UnityEngine;
using UnityEngine.UI;

public class StrategyGuideTocLink : MonoBehaviour
{
    #region [FIELDS]
    [SerializeField]
    private Text linkText;
    #endregion
   
    #region [PROPS]
    public string Text
    {
        get
        {
            return linkText.text;
        }

        set
        {
            linkText.text = value;
        }
    }

    public int PageNumber
    {
        get
        {
            return GetComponent<PageButton>().PageNumber;
        }

        set
        {
            GetComponent<PageButton>().PageNumber = value;
            // The collider refit runs only here, not when Text changes; StrategyGuideTocPage sets
            // Text before PageNumber.
            GetComponent<ChangeTextColorButton>().SetBoxColliderOverText();
        }
    }
    #endregion

    #region [PUBLICS]
    public void SetActive(bool isActive)
    {
        gameObject.SetActive(isActive);
    }
    #endregion
}
