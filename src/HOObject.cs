/*
 * Hidden object that can be collected when its event can be completed and some registered
 * indicator accepts it. Completion looks up that indicator, notifies it and starts a fly animation
 * toward its target. When the flight finishes, the object is hidden and the indicator receives
 * OnObjectFlyFinished. If a level load interrupts the flight, the finish is run at once.
 */
using UnityEngine;
using GameLogic;

[RequireComponent(typeof(EventWatcher))]
public class HOObject : MonoBehaviour {
	private EventWatcher _eventWatcher;
	public EventWatcher EventWatcher {
		get {
			// Caches the EventWatcher, which RequireComponent guarantees.
			return _eventWatcher != null ? _eventWatcher : _eventWatcher = GetComponent<EventWatcher>();
		}
	}

	private HOIndicator indicator;
	public bool IsFlying { get; private set; }

	void Awake() {
		CheatHightLightZone(CheatsController.IsCheatZonesHightLightingOn);
		// A default hint is added only when no hint component exists.
		if (GetComponent<HintedObject>() == null) {
			gameObject.AddComponent<HintedHOObject>().SetPriority(HintPriority.HiddenObject);
		}
	}

	void OnClickBegin() {
		if (CanBeCollected()) {
			// Clicks are ignored unless an indicator is ready to receive the object.
			EventWatcher.Event.Complete(false);
		}
	}

	public bool CanBeCollected() {
		return EventWatcher.Event.CanBeCompleted && FindIndicator() != null;
	}
		
	protected void CheatHightLightZone(bool isHightlighted) {
		this.SetColor(isHightlighted ? Color.blue : Color.white);
	}
	
	void ChangeToCompletedState() {
		indicator = FindIndicator();
		// Without an accepting indicator, no flight happens and the object stays visible.
		if(indicator == null || !indicator.IsAvailable()) {
			return;
		}
		
		Transform target = indicator.GetFlyTarget(this);
		indicator.SendMessage("OnObjectFlyStarted", this, SendMessageOptions.DontRequireReceiver);
		IsFlying = true;
		// SendMessage without options requires a PlayFlyAnimation receiver on this object, or
		// Unity reports an error.
		SendMessage("PlayFlyAnimation", target);
	}

	void OnBeforeLevelLoading() {
		if(IsFlying) {
			// Finishing early keeps the indicator's count right before the scene changes.
			OnFlyFinished();
		}		
	}

	void OnFlyFinished() {
		IsFlying = false;
		gameObject.SetActive(false);
		if(indicator != null) {
			indicator.SendMessage("OnObjectFlyFinished", this, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	protected virtual void SetCompletedState() {
		// The restored completed state only hides the object. There is no flight and the indicator
		// gets no message.
		gameObject.SetActive(false);
	}
	
	public HOIndicator FindIndicator() {
		return HOIndicatorsDirectory.Instance.FindIndicatorForObject(this);
	}
}
