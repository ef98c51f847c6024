/*
 * Sets another object's branch opacity from a transform's x scale, recomputing only when that
 * scale changes.
 */
using ObjectsExtensionMethods;
using UnityEngine;
using BranchExtensionMethods = ObjectsExtensionMethods.BranchExtensionMethods;
using TransformExtensionsClass = ObjectsExtensionMethods.TransformExtensionsClass;

public class ScaleBasedOpacity : MonoBehaviour
{
	[SerializeField]
	private Transform baseTransform;
	[SerializeField]
	private GameObject targetObject;

	[SerializeField]
	private float zeroOpacityScale = 1;
	[SerializeField]
	private float oneOpacityScale = 1;

	/// <summary>
	/// Starting at -1 makes the first frame apply an opacity for any scale other than -1.
	/// </summary>
	private float prevScale = -1;

	private void Update()
	{
		var currentScale = baseTransform.localScale.x;
		if(prevScale != currentScale)
		{
			targetObject.SetBranchOpacity(GetRequiredOpacity(currentScale));
			prevScale = currentScale;
		}
	}

	/// <summary>
	/// A linear ramp: below zeroOpacityScale gives 0 and at or above oneOpacityScale gives 1.
	/// Between them, e.g. a scale of 0.75 with bounds 0.5 and 1 gives 0.5. When both bounds are
	/// equal, as by default, it is a step at that scale.
	/// </summary>
	private float GetRequiredOpacity(float xScale)
	{
		if(xScale < zeroOpacityScale)
		{
			return 0;
		}
		else if (xScale >= oneOpacityScale)
		{
			return 1;
		}
		else
		{
			return (xScale - zeroOpacityScale)/(oneOpacityScale - zeroOpacityScale);
		}
	}
}
