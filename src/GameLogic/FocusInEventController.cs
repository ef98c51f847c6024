/*
 * A controller that completes its event once the object gets focus, after an optional delay.
 * Losing focus before the delay ends cancels the pending completion unless cancelOnFocusOut is
 * off.
 */
using System.Collections;
using UnityEngine;
using ObjectsExtensionMethods;

namespace GameLogic
{
	[RequireComponent(typeof(BoxCollider2D))]
	[RequireComponent(typeof(EventWatcher))]
	public class FocusInEventController : Controller
	{
		[SerializeField]
		float delay;
		[SerializeField]
		bool cancelOnFocusOut = true;

		protected override void AddHintedObject()
		{
			if(GetComponent<HintedObject>() == null) {
				// Adds a hinted controller with active-object priority only when no hint component
				// exists.
				gameObject.AddComponent<HintedController>().SetPriority(HintPriority.ActiveObject);
			}
		}

		//this method is called on focus in
		void OnFocusIn()
		{
			StartCoroutine(CompleteCoroutine());			
		}

		void OnFocusOut()
		{
			if(cancelOnFocusOut) {
				StopAllCoroutines();
			}
		}

		IEnumerator CompleteCoroutine()
		{
			// A zero or negative delay completes on the same frame as the focus-in.
			if(delay > 0f) {
				yield return new WaitForSeconds(delay);
			}

			if(EventWatcher.Event.CanBeCompleted) {
				EventWatcher.Event.Complete();
			}
		}
	}
}
