/*
 * Shows a fixed row of image slots fed from a queue. Indicators added beyond the slot count wait
 * inactive in order. When a slotted indicator is replaced, it is destroyed and the next queued one
 * takes its slot. Replay of saved data runs that replacement for already completed indicators in
 * saved order.
 */
using UnityEngine;
using System.Collections.Generic;

public class HOImageMatrix : HOIndicatorMatrix 
{
	/// <summary>
	/// Every indicator that was ever added, in order, including queued and replaced ones.
	/// </summary>
	List<HOImageIndicator> allIndicators = new List<HOImageIndicator>();
	Queue<HOImageIndicator> idleImages = new Queue<HOImageIndicator>();

	List<ImageHolder> holders;

	public void InitHolders(int windowSize, float rectWidth) {
		holders = new List<ImageHolder>();
		// Needs windowSize of at least 2, because dividing by windowSize - 1 otherwise gives no
		// finite spacing. For example, 6 slots over 4.5 are 0.9 apart.
		float dx = rectWidth / (windowSize - 1);
		for (int i = 0; i < windowSize; i++) {
			holders.Add(new ImageHolder(this, new Vector2(-rectWidth / 2 + i * dx, 0)));
		}
	}

	private ImageHolder GetHolder(HOImageIndicator indicator) {
		// Passing null finds the first free slot.
		return holders.Find((h) => {return h.indicator == indicator;});
	}

	public void AddIndicator(HOImageIndicator indicator) 
	{
		allIndicators.Add(indicator);
		ImageHolder freeHolder = GetHolder(null);
		if (freeHolder != null) {
			freeHolder.SetIndicator(indicator);
		} else {
			indicator.gameObject.SetActive(false);
			indicator.SetParent(this);
			idleImages.Enqueue(indicator);
		}
	}
	
	public void ReplaceIndicator(HOImageIndicator indicator) {
		ImageHolder holder = GetHolder(indicator);
		// Indicators still waiting in the queue own no slot and are left alone.
		if (holder == null) {
			return;
		}
		indicator.Destroy();
		// If the queue is empty, the slot keeps its reference to the destroyed indicator.
		if (idleImages.Count > 0) {
			holder.SetIndicator(idleImages.Dequeue());
		}
	}

	public void ReplaySavedData(List<string> eventIDList) {
		List<HOImageIndicator> savedIndicators = allIndicators.FindAll(x => x.IsCompleted()); // completed indicators
		// Ascending saved value replays completions in their original order, so queued images
		// refill slots as they did in play.
		savedIndicators.Sort((a,b) => a.GetLastEvent().GetSavedValue().CompareTo(b.GetLastEvent().GetSavedValue())); // sort them by last completed event
		foreach (HOImageIndicator indicator in savedIndicators) {
			ReplaceIndicator(indicator);
		}
	}


	private class ImageHolder {
		private HOImageMatrix parentMatrix;
		public Vector2 point;
		public HOImageIndicator indicator;

		public ImageHolder(HOImageMatrix parentMatrix, Vector2 point) {
			this.parentMatrix = parentMatrix;
			this.point = point;
		}

		public void SetIndicator(HOImageIndicator indicator) {
			this.indicator = indicator;
			indicator.gameObject.SetActive(true);
			indicator.SetParent(parentMatrix);
			indicator.transform.localPosition = point;
			// GetComponentInParent also checks the matrix itself. The children take that
			// renderer's sorting layer so they draw on the same layer.
			var rend = parentMatrix.GetComponentInParent<SpriteRenderer>();
			if (rend != null) {
				indicator.gameObject.SetChildrenSortingLayerName(rend.sortingLayerName);
			}
		}
	}
}
