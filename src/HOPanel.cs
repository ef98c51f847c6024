/*
 * Holds at most one indicator matrix. Setting a new matrix destroys the previous one, then parents
 * the new one under the panel keeping its local transform. It shifts the matrix by the serialized
 * offset and moves its children to the "Panel" sorting layer.
 */
using UnityEngine;

using ObjectsExtensionMethods;

public class HOPanel : MonoBehaviour {

	private HOIndicatorMatrix indicatorMatrix;

	[SerializeField]
	private Vector3 indicatorMatrixPosition = new Vector3(0f, -0.21f, 0f);
	
	public void SetIndicators(HOIndicatorMatrix indicatorMatrix) {
		DestroyIndicators();
		this.indicatorMatrix = indicatorMatrix;
		indicatorMatrix.transform.SetParent(transform, false);
		indicatorMatrix.transform.localPosition += indicatorMatrixPosition;
		indicatorMatrix.gameObject.SetChildrenSortingLayerName("Panel");
	}

	public void DestroyIndicators() {
		if (indicatorMatrix != null) {
			indicatorMatrix.Destroy();
			indicatorMatrix = null;
		}
	}
}
