/*
 * Prefab message that fades in while sliding to local x 0, stays for visibleTime, then fades out
 * and destroys itself. Press-to-hide becomes possible only after the slide-in; hiding early fades
 * out from the current opacity.
 */
using UnityEngine;
using System.Collections;

using ObjectsExtensionMethods;

public class SlidingMessageDisplay : PrefabMessageDisplay {

	[SerializeField]
	private float showTime = 0.3f;

	[SerializeField]
	private float visibleTime = 3f;

	[SerializeField]
	private float hideTime = 0.3f;

	void Awake() {
		// Starting fully transparent makes the first show fade in from 0 over the whole showTime.
		this.SetOpacity(0);
	}

	protected override IEnumerator ShowCoroutine() {
		if (showTime > 0) {
			// The fade is scaled by the missing opacity: at opacity 0.4 with showTime 0.3, it
			// takes 0.3 × 0.6 = 0.18 s.
			var timeToShow = showTime * (1 - this.GetBranchOpacity());

			this.ChangeOpacityTo(1, timeToShow);
			this.MoveTo(0, transform.localPosition.y, timeToShow, false);
			yield return new WaitForSeconds(timeToShow);
		}
		canBeHiddenByAnyPressNow = true;
		yield return new WaitForSeconds(visibleTime);
		// A zero or negative hideTime destroys the message right after visibleTime, with no fade.
		if (hideTime > 0) {
			this.ChangeOpacityTo(0, hideTime);
			yield return new WaitForSeconds(hideTime);
			Destroy(gameObject);
		}
		else {
			Destroy(gameObject);
		}
	}

	protected override IEnumerator HideCoroutine() {
		if (hideTime > 0) {
			// At opacity 0.5 with hideTime 0.3, the fade takes 0.15 s, so a partly faded message
			// hides proportionally faster.
			var timeToHide = hideTime * this.GetBranchOpacity();

			this.ChangeOpacityTo(0, timeToHide);
			yield return new WaitForSeconds(timeToHide);
			Destroy(gameObject);
		}
		else {
			Destroy(gameObject);
		}
	}

}
