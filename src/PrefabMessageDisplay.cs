/*
 * Message display on a spawned prefab. Showing sets the localized text and starts the show
 * coroutine. Hiding starts the hide coroutine, which destroys the object, and any press can hide
 * the message once the show coroutine allows it. Each show or hide stops the coroutine already
 * running, and subclasses change the timing by overriding the two coroutines.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PrefabMessageDisplay : MonoBehaviour, IMessageDisplay {

	[SerializeField]
	private Text UIText;

	protected bool canBeHiddenByAnyPressNow;

	[SerializeField]
	private bool destroyOnLevelLoading = true;

	[SerializeField]
	private bool hideOnAnyPress = true;

	public void ShowMessage(string textKey) {
		// Press-to-hide is turned off before the coroutine starts, so a press in the same frame as
		// the show is ignored; the base coroutine turns it back on one frame later.
		canBeHiddenByAnyPressNow = false;
		UIText.text = GameStrings.Instance.GetString(textKey.Trim());
		StopAllCoroutines();
		StartCoroutine(ShowCoroutine());
	}

	public void HideMessage() {
		StopAllCoroutines();
		StartCoroutine(HideCoroutine());
	}

	protected virtual IEnumerator ShowCoroutine() {
		yield return null;
		canBeHiddenByAnyPressNow = true;
	}

	protected virtual IEnumerator HideCoroutine() {
		yield return null;
		Destroy(gameObject);
	}

	void OnAnyPointerPressChanged(bool hasPressedPointers) {
		if (hasPressedPointers && hideOnAnyPress && canBeHiddenByAnyPressNow)
			HideMessage();
	}

	void OnBeforeLevelLoading() {
		// Destroys the object immediately, skipping the hide coroutine.
		if (destroyOnLevelLoading)
			Destroy(gameObject);
	}
}
