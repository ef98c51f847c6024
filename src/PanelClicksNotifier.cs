/*
 * Forwards every click that begins on a descendant to the Panel's PlayfieldClick event.
 */
using UnityEngine;

public class PanelClicksNotifier : MonoBehaviour {

	public void OnDescendantClickBegin(HitInfo hitInfo) {
		Panel.Instance.OnPlayfieldClick();
	}
}
