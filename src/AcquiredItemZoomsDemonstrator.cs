/*
 * At Start, opens each configured zoom in turn whose zone is available and whose target container
 * still has completable events. Candidates are sorted by the saved value of their completion
 * event. The coroutine waits for each zoom to close before it opens the next, so only one is open
 * at a time.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class AcquiredItemZoomsDemonstrator : MonoBehaviour
{
	[System.Serializable]
	public class ZoomInfo : System.IComparable<ZoomInfo>
	{
		public string completedEventID;
		public AcquiredItemZoomZone zoomZone;

		private GameLogic.Event _event;

		public GameLogic.Event Event
		{
			get
			{
				if (_event != null)
					return _event;
				// A failed lookup returns null and is retried on the next access.
				return _event = GameLogic.EventManager.Instance.GetEvent( completedEventID );
			}
		}

		public bool ZoomShoudBeShown
		{
			get
			{
				return zoomZone != null && zoomZone.IsAvailable && zoomZone.TargetContainer.HasCompletableEvents;
			}
		}

		public int CompareTo( ZoomInfo other )
		{
			// List.Sort uses this, so zooms open in ascending order of their events' saved values;
			// both events must resolve.
			return Event.GetSavedValue().CompareTo( other.Event.GetSavedValue() );
		}
	}

	[SerializeField]
	private ZoomInfo[] zooms;
	[SerializeField]
	private bool openImmediate = true;

	void Start()
	{
		StartCoroutine( DemonstrateZooms() );
	}

	IEnumerator DemonstrateZooms()
	{
		var zoomsToOpen = new List<ZoomInfo>(System.Array.FindAll( zooms, zoom => zoom.ZoomShoudBeShown ));
		zoomsToOpen.Sort();

		foreach(var zoomInfo in zoomsToOpen)
		{
			ZoomZone z = zoomInfo.zoomZone;
			Debug.LogFormat("Opening zoom {0}", z.name);

			z.OpenZoom();

			if(openImmediate && z.CurrentlyOpenedZoom != null)
			{
				// The zoom's ZoomAnimation stays disabled for the one frame right after opening
				// and is then re-enabled.
				z.CurrentlyOpenedZoom.GetComponent<ZoomAnimation>().enabled = false;
				yield return null;
				z.CurrentlyOpenedZoom.GetComponent<ZoomAnimation>().enabled = true;
			}

			while(z.CurrentlyOpenedZoom != null)
				yield return null;
		}
	}
}
