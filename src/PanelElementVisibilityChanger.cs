/*
 * Answers SetElementAvailable and SetElementUnavailable by showing or hiding this element and
 * making it respond or not to input. Each part has its own flag to switch it off, and the instant
 * flag is ignored.
 */
using UnityEngine;

using ObjectsExtensionMethods;

public class PanelElementVisibilityChanger : MonoBehaviour {

	[SerializeField]
	private bool changeVisibility = true;

	[SerializeField]
	private bool changeRespondability = true;

	void SetElementAvailable(bool setInstantly) {
		if (changeVisibility)
			this.SetVisible(true);

		if (changeRespondability)
			this.SetRespondable(true);
	}

	void SetElementUnavailable(bool setInstantly) {
		if (changeVisibility)
			this.SetVisible(false);

		if (changeRespondability)
			this.SetRespondable(false);
	}
}
