/*
 * A zoom zone for acquired items that shows a marker object while the zone is unavailable, and
 * hides another object for as long as a zoom it opened exists.
 */
using System;
using UnityEngine;
using DG.Tweening;
using ObjectsExtensionMethods;

[RequireComponent(typeof(BoxCollider2D))]
public class AcquiredItemZoomZone : ZoomZone
{
	[SerializeField]
	GameObject unavailableObject;
	[SerializeField]
	GameObject hideIfZoomOpened;

	/// <summary>
	/// Forwards a click on a child object to the zoom zone's own click handling, which opens the
	/// zoom only when none is open and the playfield is not blocked.
	/// </summary>
	public virtual void OnDescendantClickBegin(HitInfo hitInfo)
	{
		OnClickBegin();
	}

	public override void UpdateState(object sender, EventArgs e)
	{
		base.UpdateState(sender, e);

		// The marker's state is the inverse of the zone's, so it is visible and clickable only
		// while the zone itself is hidden.
		if(unavailableObject != null) {
			unavailableObject.SetVisible(!IsAvailable);
			unavailableObject.SetRespondable(!IsAvailable);
		}
	}

	/// <summary>
	/// Received by message from ZoomZone.OpenZoom right after the zoom is created.
	/// </summary>
	public void OnZoomCreated(Zoom zoom)
	{
		if(hideIfZoomOpened != null) {
			hideIfZoomOpened.SetVisible(false);
		}
	}

	public void OnZoomDestroyed(Zoom zoom)
	{
		if(hideIfZoomOpened != null) {
			hideIfZoomOpened.SetVisible(true);
		}
	}
}
