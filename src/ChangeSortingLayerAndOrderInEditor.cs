/*
 * Editor helper for arranging draw order. It can copy this object's renderer sorting layer to
 * every renderer and canvas below it, and it shifts their sorting order by a delta, undoing the
 * previous delta first. In play mode, Start logs an error and removes the component.
 */
using UnityEngine;
using ObjectsExtensionMethods;


// класс используется для того, чтобы можно было быстро настраивать слои
// он должен применяться ТОЛЬКО в режиме редактора
[ExecuteInEditMode]
public class ChangeSortingLayerAndOrderInEditor : MonoBehaviour {
	[SerializeField] bool setMyRendererSortingLayer;
	
	[SerializeField] int sortingOrderDelta;
	int revertSortingOrderDelta;
	
	void Awake()
	{
		sortingOrderDelta = 0; // т.к. скрипт может применяться только в редакторе, сразу после этого (при выходе из плей-мода) присвоим нулевое значение, которое использовалось для сброса
	}
	
	void Start()
	{
		if (Application.isPlaying)
		{
			Debug.LogErrorFormat(gameObject, "ChangeSortingLayerAndOrderInEditor should be used in editor mode only.");
			Destroy(this);
		}
	}
	
	void SetLayerAndOrder()
	{
		if (setMyRendererSortingLayer)
		{
			gameObject.SetChildrenSortingLayerName(GetComponent<Renderer>().sortingLayerName);
		}
		
		
		// Undoes the last applied shift before applying the new one, so the delta stays relative
		// to the original orders.
		if (revertSortingOrderDelta != 0)
		{
			gameObject.AddToChildrenSortingOrder(revertSortingOrderDelta);
		}
		if (sortingOrderDelta != 0)
		{
			gameObject.AddToChildrenSortingOrder(sortingOrderDelta);
		}
		
		// For example, applying 5 stores -5. A later call with 3 adds -5 and then 3, leaving the
		// children 3 above their original orders.
		revertSortingOrderDelta = -sortingOrderDelta;
	}
}
