/*
 * Deactivates itself at start when the strategy guide's required resource is absent. On press it
 * opens the strategy guide dialog, unless blocking is on and there is no playfield or input is
 * blocked.
 */
using UnityEngine;

public class PanelStrategyGuideButton : MonoBehaviour {

	[SerializeField]
	private bool blockIfInputBlocked = true;

	void Start() {
		if (!StrategyGuidePageBuilder.HasRequiredResource())
			gameObject.SetActive(false);
	}

	void OnPress() {
		if (blockIfInputBlocked) {
			if (Playfield.Current == null || Playfield.IsBlocked)
				return;
		}

		StrategyGuideDialog.Create();
	}
}
