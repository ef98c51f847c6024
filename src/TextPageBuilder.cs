/*
 * Clones one page template per entry in pages and puts the localized string for that entry's key
 * into the first Text found in the clone. Count is the number of keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextPageBuilder : MonoBehaviour, IPageBuilder
{
	[SerializeField]
	private Page pageTemplate;
	[SerializeField]
	private string[] pages;

	public virtual Page BuildPage(int pageNumber)
	{
	    var newPage = Instantiate(pageTemplate);
	    newPage.PageNumber = pageNumber;
        // GetComponentInChildren without includeInactive skips inactive objects, so the clone is
        // activated before the lookup.
        newPage.gameObject.SetActive(true);
		newPage.GetComponentInChildren<Text>().text = GameStrings.Instance.GetString(pages[pageNumber]);
		newPage.transform.SetParent(transform, false);

		return newPage;
	}

	public virtual int Count
	{
		get { return pages.Length; }
	}
}
