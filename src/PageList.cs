/*
 * Shows one page at a time, built by the IPageBuilder on the same object, and can remember the
 * page number in PlayerDB under saveKey. Start builds the saved or default page and makes it
 * visible at once. Setting CurrentPageNumber clamps the value, hides the old page, builds and
 * animates in the new one, saves the number and raises OnChangePage.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class PageListOnChangePageEvent : UnityEvent<PageList>
{
}

public class PageList : MonoBehaviour
{
	[SerializeField]
	private int defaultPageNumber;
	[SerializeField]
	private string saveKey;
	[SerializeField]
	private PageListOnChangePageEvent onChangePage;
	private int _currentPageNumber;
	[SerializeField]
	private float changeTime = 0.3f;//s

	public PageListOnChangePageEvent OnChangePage
	{
		get { return onChangePage; }
		set { onChangePage = value; } 
	}

	public int PageCount
	{
		get { return GetComponent<IPageBuilder>().Count; }
	}

	public int CurrentPageNumber
	{
		get { return _currentPageNumber; }
		set
		{
			// For example, 7 with 5 pages clamps to 4 and -2 clamps to 0.
			var clampedValue = Mathf.Clamp(value, 0, PageCount - 1);
			// If clamping lands on the current page, nothing happens: there is no rebuild, save or
			// event.
			if (clampedValue != _currentPageNumber)
			{
				if (CurrentPage != null)
				{
                    CurrentPage.Hide(changeTime);
				}

				_currentPageNumber = clampedValue;
				CurrentPage = GetComponent<IPageBuilder>().BuildPage(_currentPageNumber);
			    CurrentPage.gameObject.SetActive(true);
                // The new page starts invisible so that Show can bring it in over changeTime.
                CurrentPage.IsVisible = false;
                CurrentPage.Show(changeTime);
                
				if (saveKey != string.Empty)
				{
					PlayerDB.Data.SetValue(saveKey, _currentPageNumber);
				}

				OnChangePage.Invoke(this);
			}
		}
	}

	public Page CurrentPage { get; protected set; }

	private void Start()
	{
		InitPage();
	}

	private void InitPage()
	{
		if (saveKey != string.Empty)
		{
			// The loaded value is not clamped, so it must still be a valid index for the builder.
			_currentPageNumber = PlayerDB.Data.GetValue(saveKey, defaultPageNumber);
		}

		CurrentPage = GetComponent<IPageBuilder>().BuildPage(_currentPageNumber);
		CurrentPage.gameObject.SetActive(true);
	    // The first page appears immediately without the show animation.
	    CurrentPage.IsVisible = true;

		OnChangePage.Invoke(this);
	}

	public bool HasPage(int pageNumber)
	{
		return pageNumber >= 0 && pageNumber < PageCount;
	}
}
