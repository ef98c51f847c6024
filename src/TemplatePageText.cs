/*
 * Sets its text to a localized string whose key is built from the parent page's number plus an
 * offset. With the defaults, page 0 uses "STRING_KEY_01".
 */
using UnityEngine;
using UnityEngine.UI;

public class TemplatePageText : MonoBehaviour
{
	[SerializeField]
	private string textKeyTemplate = "STRING_KEY_{0:00}";
    [SerializeField]
    private int additionalValue = 1;

	private void Start()
	{
	    var page = GetComponentInParent<Page>();
	    var pageNumber = page.PageNumber + additionalValue;
		GetComponent<Text>().text = GameStrings.Instance.GetString( string.Format(textKeyTemplate, pageNumber ));
	}
}
