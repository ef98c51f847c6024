/*
 * Builds a sliding window of draggable image indicators. Each configured image becomes an
 * indicator with a find event, a drag event and a sprite. The first windowSize of them fill evenly
 * spaced slots and the rest wait in a queue. Replay then rotates out indicators that are already
 * completed.
 */
using UnityEngine;
using System.Linq;

public class HODraggableImageMatrixBuilder : HOIndicatorMatrixBuilder {
	
	[SerializeField] int windowSize = 6;
	[SerializeField] float rectWidth = 4.5f;
	[SerializeField] HOIndicatorMatrix indicatorsRoot;
	
	[SerializeField] HOIndicator hoIndicator;
	[SerializeField] HOImage[] hoImages;
	
	[System.Serializable]
	public class HOImage {
		public string eventID;
		public string dragEventID;
		public Sprite image;
	}
	
	public virtual HOImageIndicator CreateImageIndicator(HOImage image) {
		// The hoIndicator prefab must hold an HODraggableImageIndicator. Otherwise the cast yields
		// null and the next call throws.
		HODraggableImageIndicator imageIndicator = Instantiate(hoIndicator, Vector3.zero, Quaternion.identity) as HODraggableImageIndicator;
		imageIndicator.SetEventID(image.eventID);
		imageIndicator.SetDragEventID(image.dragEventID);
		imageIndicator.SetImage(image.image);
		return imageIndicator;
	}
	
	public override HOIndicatorMatrix GetIndicatorMatrix() {
		HOImageMatrix newMatrix = Instantiate(indicatorsRoot, Vector3.zero, Quaternion.identity) as HOImageMatrix;
		// With the defaults, six slots sit 0.9 apart, from -2.25 to 2.25.
		newMatrix.InitHolders(windowSize, rectWidth);
		foreach(HOImage image in hoImages) {
			newMatrix.AddIndicator(CreateImageIndicator(image));
		}
		newMatrix.ReplaySavedData(hoImages.Select(item => item.eventID).ToList());
		return newMatrix;
	}
}
