/*
 * A button that turns a PageList to a page. It sits beside a Button, which sends OnPress when
 * pressed. PageNumber is the page to go to, or, when isRelative is set, the step from the current
 * page (-1 back, +1 forward). The list is the one given, or else the one above the button (e.g. a
 * contents link on a page). UpdateState shows the button only while its page exists.
 */
using UnityEngine;

public class PageButton : PageControl
{
    [SerializeField]
    private PageList pageList;

    [SerializeField]
    private int pageNumber;

    [SerializeField]
    private bool isRelative;

    public int PageNumber
    {
        get { return pageNumber; }
        set { pageNumber = value; }
    }

    private void Start()
    {
        Init();
    }

    protected virtual void Init()
    {
        if (pageList == null)
        {
            pageList = GetComponentInParent<PageList>();
        }
    }

    private int GetTargetPageNumber(PageList list)
    {
        return isRelative ? list.CurrentPageNumber + pageNumber : pageNumber;
    }

    public override void UpdateState(PageList pageList)
    {
        gameObject.SetActive(pageList.HasPage(GetTargetPageNumber(pageList)));
    }

    public virtual void OnPress()
    {
        pageList.CurrentPageNumber = GetTargetPageNumber(pageList);
    }
}
