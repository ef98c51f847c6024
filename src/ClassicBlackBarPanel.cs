/*
 * Message display that shows the localized text for a key and slides the panel to its momentum
 * anchor. It hides on HideMessage, on any pointer press, or before a level loads. After each show,
 * presses are ignored until the next frame, so a press in the same frame as the show cannot hide
 * the message at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ClassicBlackBarPanel : PanelElementMomentumMover, IMessageDisplay {

	[SerializeField]
	private Text textField;

	private bool canBeHiddenByAnyPressNow;

	private void OnAnyPointerPressChanged(bool hasPressedPointers) {
		if (hasPressedPointers && canBeHiddenByAnyPressNow)
			HideMessage();
	}

	public override void SetElementAvailable(bool setInstantly) {
		
	}

	protected override void OnArrivedToTarget() {
		base.OnArrivedToTarget();

	}

	public void ShowMessage(string textKey) {
		
		textField.text = GameStrings.Instance.GetString(textKey.Trim());
		// This calls the base version directly because this class overrides SetElementAvailable
		// with an empty body.
		base.SetElementAvailable(false);
		SetCurrentTarget(momentumAnchor);
		StartMovingToCurrentTarget(moveTime);
		
		BlockCloseOnClick();
	}

	private void BlockCloseOnClick() {
		canBeHiddenByAnyPressNow = false;
		// Stopping coroutines cancels an unblock still pending from an earlier show, so each show
		// restarts the one-frame delay.
		StopAllCoroutines();
		StartCoroutine(UnBlockCloserByAnyClick());
	}

	private IEnumerator UnBlockCloserByAnyClick() {
		yield return null;
		canBeHiddenByAnyPressNow = true;
	}

	public void HideMessage() {
		SetElementUnavailable(false);
	}

	void OnBeforeLevelLoading() {
		SetElementUnavailable(true);
	}

}
