/*
 * Builds each page by cloning the prefab at that index, tagging the clone with its number and
 * parenting it here. Count is the number of prefabs.
 */
using UnityEngine;

public class PrefabsPageBuilder : MonoBehaviour, IPageBuilder
{
	[SerializeField]
	private Page[] pages;

	public virtual Page BuildPage(int pageNumber)
	{
		var newPage = Instantiate(pages[pageNumber]);
		newPage.PageNumber = pageNumber;
		// Passing false keeps the clone's local position, rotation and scale relative to the new
		// parent.
		newPage.transform.SetParent(transform, false);

		return newPage;
	}

	public virtual int Count
	{
		get { return pages.Length; }
	}
}
