/*
 * One page of a PageList, built by an IPageBuilder. Show fades the page's branch in over the
 * given time; Hide fades it out and then destroys the page, since builders make a new page each
 * time the list turns to it. IsVisible is the visibility of the page's branch.
 */
using UnityEngine;
using ObjectsExtensionMethods;

public class Page : MonoBehaviour
{
    public int PageNumber { get; set; }

    public bool IsVisible
    {
        get { return gameObject.GetBranchVisible(); }
        set { gameObject.SetBranchVisible(value); }
    }

    public void Show(float time)
    {
        IsVisible = true;
        gameObject.ChangeOpacity(0f, 1f, time);
    }

    public void Hide(float time)
    {
        gameObject.ChangeOpacityTo(0f, time).SetFinalMessage(gameObject, "OnHidden");
    }

    private void OnHidden()
    {
        Destroy(gameObject);
    }
}
