/*
 * Polls its sprite renderer every frame and asks ModalWindowManager to re-evaluate the fade
 * whenever the sorting layer or order changes, so a reordered window still gets the fade placed
 * relative to the right top window.
 */
using UnityEngine;

public class DynamicModalWindowOrderChecker : MonoBehaviour
{
	private SpriteRenderer _renderer;
	private int currentSortingLayer;
	private int currentSortingOrder;

	private void Start()
	{
		_renderer = GetComponent<SpriteRenderer>();
		UpdateFadeState();
	}

	private void UpdateFadeState()
	{
		// The values are cached before the manager call so that Update compares against what was
		// in place at the last refresh.
		currentSortingLayer = _renderer.sortingLayerID;
		currentSortingOrder = _renderer.sortingOrder;
		ModalWindowManager.Instance.UpdateFadeState();
	}

	private void Update()
	{
		if(currentSortingLayer != _renderer.sortingLayerID || currentSortingOrder != _renderer.sortingOrder)
		{
			UpdateFadeState();
		}
	}
}
