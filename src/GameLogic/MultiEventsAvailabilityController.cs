/*
 * Shows the object and makes it clickable only while a set of events can be completed, either all
 * of them or any of them, depending on the chosen mode. Start runs the first check, which also
 * subscribes to each event's state changes, so later changes recheck automatically. The
 * subscriptions are removed on destroy.
 */
using System;
using UnityEngine;
using ObjectsExtensionMethods;

namespace GameLogic
{
	public class MultiEventsAvailabilityController : MonoBehaviour
	{
		public enum ActionMode
		{
			All,
			Any,
		}

		[SerializeField]
		string[] eventsID;

		/// <summary>
		/// All is the default, being the first value.
		/// </summary>
		[SerializeField]
		ActionMode allowedIfCanBeCompleted;

		bool isSubscribed;

		void Subscribe(bool subscribe)
		{
			// Makes repeated calls with the same value do nothing, so handlers are never added
			// twice.
			if(subscribe == isSubscribed) {
				return;
			}

			foreach (var id in eventsID)
			{
				var evt = EventManager.Instance.GetEvent(id); 
				
				if(subscribe) {
					evt.StateChanged += UpdateState;
				}
				else {
					evt.StateChanged -= UpdateState;
				}
			}

			isSubscribed = subscribe;
		}

		public void UpdateState(object sender, EventArgs e)
		{
			if(!isSubscribed) {
				// The first update, from Start, subscribes; after that each event change lands
				// here again.
				Subscribe(true); //do not unsubscribe
			}

			UpdateVisibility();
		}

		void UpdateVisibility()
		{
			// With an empty id list, Any hides the object and All shows it.
			bool allowed = allowedIfCanBeCompleted == ActionMode.Any ? HasAvailableEvent() : AllEventsAvailable();

			this.SetRespondable(allowed);
			this.SetVisible(allowed);
		}

		bool HasAvailableEvent()
		{
			foreach (var evt in eventsID)
			{
				if(EventManager.Instance.GetEvent(evt).CanBeCompleted) {
					return true;
				}
			}
			return false;
		}

		bool AllEventsAvailable()
		{
			foreach (var evt in eventsID)
			{
				if(!EventManager.Instance.GetEvent(evt).CanBeCompleted) {
					return false;
				}
			}
			return true;
		}

		void Start()
		{
			UpdateState(null, null);
		}

		void OnDestroy()
		{
			Subscribe(false);
		}
	}
}
