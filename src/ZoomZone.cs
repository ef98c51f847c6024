/*
 * A container zone that opens a zoom view of its target container on click. The zoom comes from
 * the assigned prefab or, failing that, from a resource path built from both container ids. It is
 * placed under the current playfield and announced to sibling components with OnZoomCreated. When
 * the target's events are all completed, the zone can hide itself and auto-close the open zoom.
 */
using System;
using UnityEngine;
using DG.Tweening;

[RequireComponent(typeof(BoxCollider2D))]
public class ZoomZone : GameLogic.ContainerZone, IToolClickTarget
{
	[SerializeField]
	Zoom zoomPrefab;

	/// <summary>
	/// Holds the open zoom; while it is set, no second zoom is opened.
	/// </summary>
	protected Zoom zoom;

	[SerializeField]
	bool setDefaultZoomPosition = true;

	[SerializeField]
	bool closeWhenCompleted = true;

	/// <summary>
	/// Filled with the own and target container ids, so ids "hall" and "desk" give
	/// "Zooms/hall/desk".
	/// </summary>
	readonly string resourcePrefabTemplate = "Zooms/{0}/{1}";

	public Zoom CurrentlyOpenedZoom
	{
		get
		{
			return zoom;
		}
	}

	protected override void Start()
	{
		base.Start();

		if(GetComponent<HintedZoomZone>() == null) {
			gameObject.AddComponent<HintedZoomZone>().SetPriority(HintPriority.ZoomZone);
		}
	}

	protected virtual void OnClickBegin()
	{
		if(zoom == null && !Playfield.IsBlocked) {
			OpenZoom();
		}
	}

	public void ClickWithTool(Tool tool)
	{
		// The tool is taken back into the hand even when no zoom opens.
		tool.GetComponent<DragObject>().ReTake();
		if(zoom == null && !Playfield.IsBlocked) {
			OpenZoom();
		}
	}
		
	public void OpenZoom()
	{
		if(zoom != null) {
			return;
		}

		zoom = Instantiate(GetPrefab());
		zoom.transform.parent = Playfield.Current.transform;
		// The zoom gets the target id and a reference back to this zone before listeners hear of
		// it.
		zoom.ContainerID = TargetContainerId;
		zoom.ZoomZone = this;

		// Sibling components such as AcquiredItemZoomZone and ZoomZoneObjectHideIfZoomOpened react
		// to this message.
		SendMessage("OnZoomCreated", zoom, SendMessageOptions.DontRequireReceiver);

		if(setDefaultZoomPosition) {
			zoom.PlaceAtDefaultPosition();
		}			
	}

	private Zoom GetPrefab()
	{
		if(zoomPrefab != null) {
			return zoomPrefab;
		}
		else {
			string prefabResourcePath = string.Format(resourcePrefabTemplate, Container.ID, TargetContainer.ID);
			var loaded = Resources.Load(prefabResourcePath) as GameObject;

			if(loaded != null) {
				Debug.LogFormat("Dynamic zoom {0} loaded from prefab {1}", TargetContainerId, prefabResourcePath);
			}
			else {
				Debug.LogErrorFormat("Can not load zoom {0} from prefab {1}", TargetContainerId, prefabResourcePath);
			}
			// A missing resource logs an error and returns null, which Instantiate then receives.
			return loaded != null ? loaded.GetComponent<Zoom>() : null;
		}
	}


	public override void UpdateState(object sender, EventArgs e)
	{
		// The base runs first and may show the zone for an available link; the check below then
		// hides it again once everything in the target is completed.
		base.UpdateState(sender, e);

		if(closeWhenCompleted && TargetContainer.AllEventsCompleted) {
			if(IsAvailable) {
				SetAvailable(false);
			}

			if(zoom != null) {
				zoom.StartAutoClosing();
			}
		}
	}
}
