/*
 * Applies the interpolated Value as the opacity of this GameObject's whole branch.
 */
using UnityEngine;

namespace ObjectsExtensionMethods
{	
	public class OpacityChanger : FloatValueChanger
	{
        protected override void UpdateValue()
		{
			gameObject.SetBranchOpacity(Value);
		}
	}
}
