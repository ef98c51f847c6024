/*
 * Toggles a sprite on tap between its starting pose and a zoomed pose, tweening scale, position
 * and z rotation together. Awake records the starting values. ZoomIn raises the sorting order,
 * hands visibility from originalObject to this sprite and can zoom other zoomed-in zoomers under
 * the same parent back out. ZoomOut tweens back, and the OnZoomedOut final message restores the
 * order and visibility when the scale tween ends. Tween times scale with the distance still left,
 * so reversing halfway takes proportionally less time.
 */
using ObjectsExtensionMethods;
using UnityEngine;

using TransformExtensionsClass = ObjectsExtensionMethods.TransformExtensionsClass;
using RespondabilityControlExtensionMethodsClass = ObjectsExtensionMethods.RespondabilityControlExtensionMethodsClass;
using ObjectsExtensionMethodsClass = ObjectsExtensionMethods.ObjectsExtensionMethodsClass;
using BranchExtensionMethods = ObjectsExtensionMethods.BranchExtensionMethods;

public class SpriteZoomer : MonoBehaviour
{
	[SerializeField]
	private float zoomTime = 0.2f;
	[SerializeField]
	private Vector2 zoomedScale = new Vector2(1, 1);
	[SerializeField]
	private Vector2 zoomedPosition = new Vector2(0, 0);
	[SerializeField]
	private bool rotateClockwise = true;
	[SerializeField]
	private float zoomedRotation;
	[SerializeField]
	private int zoomedOrderDelta = 10;
	[SerializeField]
	private bool zoomSiblingsOutWhileZoomIn = true;

	/// <summary>
	/// These are captured in Awake before any tween, and every zoom-out returns to them.
	/// </summary>
	private Vector2 originalScale;
	private Vector2 originalPosition;
	private float originalRotation;
	private int originalOrder;
	private int zoomedOrder;
	
	[SerializeField]
	private GameObject originalObject;
	[SerializeField]
	private GameObject notRespondableWhenOut;
	[SerializeField]
	private AudioSourcePlayer zoomInSoundPlayer;
	[SerializeField]
	private AudioSourcePlayer zoomOutSoundPlayer;

	private bool isZoomedIn;

	private void Awake()
	{
		originalPosition = transform.localPosition;
		originalScale = transform.localScale;
		originalOrder = GetComponent<SpriteRenderer>().sortingOrder;
		originalRotation = transform.rotation.eulerAngles.z;
		zoomedOrder = originalOrder + zoomedOrderDelta;
		
		SetOriginalObjectVisible(true);
	}

	/// <summary>
	/// This acts only when originalObject is set, and the two opacities are always opposite.
	/// notRespondableWhenOut is made respondable exactly while this sprite is hidden.
	/// </summary>
	private void SetOriginalObjectVisible(bool isVisible)
	{
		if (originalObject != null)
		{
			originalObject.SetOpacity(isVisible ? 1 : 0);
			this.SetOpacity(isVisible ? 0 : 1);
			if(notRespondableWhenOut != null)
			{
				notRespondableWhenOut.SetRespondable(!isVisible);
            }
		}
	}

	public void ZoomIn()
	{
		// This is the fraction of the scale range still to cover. For example, with original 1,
		// zoomed 2 and current 1.5 it is 0.5, so the tweens take half of zoomTime. Equal x scales
		// give 0, an instant move.
		var zoomedTime = zoomedScale.x == originalScale.x ? 0
							: (zoomedScale.x - transform.localScale.x) / (zoomedScale.x - originalScale.x);
		this.ScaleTo(zoomedScale, zoomedTime * zoomTime)
			.SetFinalMessage(gameObject, null);
		this.MoveTo(zoomedPosition.x, zoomedPosition.y, zoomedTime * zoomTime);
		this.RotateTo(zoomedRotation, zoomedTime * zoomTime, false, rotateClockwise);
		SetOriginalObjectVisible(false);
		isZoomedIn = true;
		// The order is raised at once, so the sprite draws above its siblings while it grows.
		GetComponent<SpriteRenderer>().sortingOrder = zoomedOrder;
		if (zoomSiblingsOutWhileZoomIn)
		{
			ZoomSiblingsOut();
		}

		if(zoomInSoundPlayer != null)
		{
			zoomInSoundPlayer.Play();
		}
	}

	private void ZoomSiblingsOut()
	{
		// The search covers the whole subtree of the parent, so zoomers nested deeper under it are
		// zoomed out too.
		foreach(var sibling in transform.parent.GetComponentsInChildren<SpriteZoomer>())
		{
			if(sibling != this && sibling.isZoomedIn)
			{
				sibling.ZoomOut();
            }
		}
	}

	public void ZoomOut()
	{
		// This is the fraction of the way back, e.g. from a scale of 1.5 between 1 and 2 the
		// return also takes half of zoomTime.
		var zoomedTime = zoomedScale.x == originalScale.x ? 0
										: (transform.localScale.x - originalScale.x) / (zoomedScale.x - originalScale.x);
		this.ScaleTo(originalScale, zoomedTime * zoomTime)
			.SetFinalMessage(gameObject, "OnZoomedOut");
		this.MoveTo(originalPosition.x, originalPosition.y, zoomedTime * zoomTime);
		// The direction is flipped so the return turns the opposite way from the zoom-in.
		this.RotateTo(originalRotation, zoomedTime * zoomTime, false, !rotateClockwise);
		isZoomedIn = false;
		
		if (zoomOutSoundPlayer != null)
		{
			zoomOutSoundPlayer.Play();
		}
	}

	/// <summary>
	/// Runs at the end of the zoom-out scale tween, so the sprite stays raised and visible while it
	/// shrinks.
	/// </summary>
	private void OnZoomedOut()
	{
		GetComponent<SpriteRenderer>().sortingOrder = originalOrder;
		SetOriginalObjectVisible(true);
	}

	private void OnClickBegin()
	{
		if (isZoomedIn)
		{
			ZoomOut();
		}
		else
		{
			ZoomIn();
		}
	}
}
