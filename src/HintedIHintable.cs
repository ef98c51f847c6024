/*
 * Offers the default hint only when every IHintable component on the object agrees; an object with
 * none allows it.
 */
using UnityEngine;

public class HintedIHintable : HintedObject
{
	public override HintCandidate GetHintCandidate()
	{
		IHintable[] components = GetComponents<IHintable>();

		foreach(IHintable comp in components)
		{
			if(! comp.IsHintable())
			{
				return null;
			}
		}
		
		return base.GetHintCandidate();
	}
}
