/*
 * The hourglass panel's view. Visibility maps to its availability controller's mode, and the
 * counter is broadcast to child displays. A scripted fullscreen animation moves the panel in,
 * opens a zoom and moves the panel out again while user control is switched off.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using ObjectsExtensionMethods;

public class HourglassPanel : MonoBehaviour 
{
	//
	// Fields
	//
	[SerializeField]
	private GameObject hourGlassPicture;
	[SerializeField]
	private ZoomZone animationZoomZone;
	private int _counterValue;
	private bool _isControlledByUser;

	//
	// Properties
	//
	public bool IsVisible
	{
		// Visible means Auto mode; setting false selects Hidden.
		get { return this.GetComponent<PanelElementAvailabilityController>().Mode == PanelElementAvailabilityController.ControlMode.Auto; }
		set { GetComponent<PanelElementAvailabilityController>().Mode = value ? PanelElementAvailabilityController.ControlMode.Auto : PanelElementAvailabilityController.ControlMode.Hidden; }
	}

	public int CounterValue
	{
		get
		{
			return this._counterValue;
		}
		set
		{
			this._counterValue = value;
			// Reaches this GameObject and all its children; no receiver is required.
			this.BroadcastMessage("DisplayDigitalValue", this._counterValue, SendMessageOptions.DontRequireReceiver);
		}
	}

	public bool IsHourglassPictureVisible
    {
        get
        {
			return this.hourGlassPicture.activeSelf;
        }
        set
        {
			this.hourGlassPicture.SetActive( value );
        }
    }

	//
	// Methods
	//
	public void PlayFullscreenAnimation()
	{
		if (this.GetComponent<PanelElementAvailabilityController>().IsElementAvailable)
		{
			this.StartCoroutine(this.PlayFullscreenAnimationCoroutine());
		}
	}

	private IEnumerator PlayFullscreenAnimationCoroutine()
	{
		// The sequence takes 4.5 seconds of scaled time: the zoom opens 1 s after moving in, and
		// the panel moves out 3.5 s later. User control ends as true whatever it was before.
		this.IsControlledByUser = false;
		this.MoveIn();

		yield return new WaitForSeconds(1f);
		
		this.animationZoomZone.OpenZoom();

		yield return new WaitForSeconds(3.5f);

		this.MoveOut();
		this.IsControlledByUser = true;
	}

	public bool IsControlledByUser
	{
		get
		{
			return this._isControlledByUser;
		}
		set
		{
			this._isControlledByUser = value;
			// The focus checker and responsiveness follow the flag together.
			base.GetComponent<FocusChecker>().enabled = this._isControlledByUser;
			this.SetRespondable( this._isControlledByUser );
		}
	}

	public void MoveIn()
	{
		this.GetComponent<PanelElementTimoutMover>().MoveToFocusedPosition();
	}

	public void MoveOut()
	{
		this.GetComponent<PanelElementTimoutMover>().MoveToUnfocusedPosition();
	}
}
