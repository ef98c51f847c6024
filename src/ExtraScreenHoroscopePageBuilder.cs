/*
 * Page builder for a horoscope list. Page 0 is the intro when the unblocker event is completed or
 * none is set, and a blocked page otherwise; every later page is a result page.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExtraScreenHoroscopePageBuilder : MonoBehaviour, IPageBuilder
{
    [SerializeField]
    private string unblockerEventID;

    [SerializeField]
    private Page introPageTemplate;

    [SerializeField]
    private Page blockedPageTemplate;

    [SerializeField]
    private Page resultPageTemplate;

    [SerializeField]
    private int resultCount = 12;

    int IPageBuilder.Count
    {
        // One intro page plus the results: with the default 12, Count is 13 and pages run from 0
        // to 12.
        get { return this.resultCount + 1; }
    }

    Page IPageBuilder.BuildPage(int pageNumber)
    {
        Page page = GameObject.Instantiate(pageNumber == 0 ? this.GetFirstPage() : this.resultPageTemplate) as Page;

        page.PageNumber = pageNumber;
        // Passing false keeps the template's local layout under this builder.
        page.transform.SetParent(this.transform, false);

        return page;
    }

    private bool IsUnblocked()
    {
        return string.IsNullOrEmpty(this.unblockerEventID) || GameLogic.EventManager.Instance.GetEvent(this.unblockerEventID).IsCompleted;
    }

    private Page GetFirstPage()
    {
        return this.IsUnblocked() ? this.introPageTemplate : this.blockedPageTemplate;
    }
}
