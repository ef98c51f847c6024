/*
 * Writes the current page and the page count into a label, each shifted by its own offset. With
 * the defaults, zero-based page 2 of 5 shows as "3/5".
 */
using UnityEngine;
using UnityEngine.UI;

public class PageCounter : PageControl
{
	[SerializeField] public Text textCounter;
	[SerializeField] private int pageCountDelta;
	[SerializeField] private int pageNumberDelta = 1;

	public string formatString = "{0}/{1}";

    public override void UpdateState( PageList pageList )
    {
        textCounter.text = string.Format( formatString, pageList.CurrentPageNumber + pageNumberDelta, pageList.PageCount + pageCountDelta );
    }
}
