/*
 * Hints a tool target area. When the needed tool is in the inventory and no longer flying there,
 * it also sparkles the tool's holder after the inventory slides up.
 */
using UnityEngine;
using System.Collections;
using GameLogic;

public class HintedToolTargetArea : HintedController
{
    public override bool IsAvailable()
    {
        return enabled && gameObject.transform.parent.gameObject.IsGlobalRespondable() &&
               gameObject.activeInHierarchy && !Fade.Instance.IsOverObject(gameObject);
    }
	
	public override void PlayHintAnimation(HintCandidate candidate)
	{
		base.PlayHintAnimation(candidate);
		string toolName = GetComponent<ToolApplyController>().ToolApplyEvent.ToolName;
		Tool tool = Inventory.Instance.FindTool(toolName);
		if(tool != null && !tool.IsFlyingToInventory)
		{
			ToolHolder holder = Inventory.Instance.GetHolderForTool(tool, false, true);
			StartCoroutine(PlayHintAnimationOverTool(holder));
		}
	}

	private IEnumerator PlayHintAnimationOverTool(ToolHolder holder)
	{
		yield return null;
		Inventory.Instance.SlideUp();

		yield return null;
		// Waits until both the inventory and its organizer stop moving, so the sparkle lands on
		// the holder's final position.
		while (Inventory.Instance.Organizer.IsMoving || Inventory.Instance.IsMoving)
		{
			yield return null;
		}

		HintAnimation.Play(holder.gameObject);
	}
}
