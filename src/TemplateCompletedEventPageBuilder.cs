/*
 * Uses the normal template for pages whose matching event is completed, and the blocked template
 * for the others, unless unblockAll is set.
 */
using GameLogic;
using UnityEngine;

public class TemplateCompletedEventPageBuilder : TemplatePageBuilder
{
	[SerializeField]
	private Page blockedPageTemplate;
	[SerializeField]
	private bool unblockAll;
	[SerializeField]
	private string[] eventIDs;

	public override Page GetTemplate(int pageNumber)
	{
		return IsPageAllowed(pageNumber) ? pageTemplate : blockedPageTemplate;
	}

	public bool IsPageAllowed(int pageNumber)
	{
		// An index past the end of eventIDs is blocked unless unblockAll is set, e.g. page 3 with
		// three IDs.
		return unblockAll || (pageNumber < eventIDs.Length && EventManager.Instance.GetEvent(eventIDs[pageNumber]).IsCompleted);
	}
}
