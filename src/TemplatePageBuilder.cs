/*
 * Clones the template for every page, tags each copy with its number, activates it and parents it
 * here. Count returns the serialized pageNumber field.
 */
using UnityEngine;

public class TemplatePageBuilder : MonoBehaviour, IPageBuilder
{
	[SerializeField]
    protected Page pageTemplate;
    [SerializeField]
    protected int pageNumber;

    /// <summary>
    /// The base version ignores the index, and subclasses choose a template per page.
    /// </summary>
    public virtual Page GetTemplate( int pageNumber )
    {
        return pageTemplate;
    }

    public virtual Page BuildPage( int pageNumber )
    {
        var newPage = Instantiate( GetTemplate( pageNumber ) );
        newPage.PageNumber = pageNumber;
        newPage.gameObject.SetActive( true );
        newPage.transform.SetParent(transform, false);

        return newPage;
    }

    public virtual int Count
    {
        get { return pageNumber; }
    }
}
