/*
 * Hint button that responds to input only while the parent RechargingControl is charged, following
 * its OnRecharged and OnDischarge messages. A press while charged shows the best hint candidate.
 * The charge is spent only if that candidate asks for it, and a nothing-to-hint message appears
 * when there is no candidate.
 */
using UnityEngine;

using ObjectsExtensionMethods;

public class HintButton : MonoBehaviour {

	void Start() {
		this.SetRespondable(GetComponentInParent<RechargingControl>().IsRecharged);
	}

	void OnRecharged() {
		this.SetRespondable(true);
	}

	void OnDischarge() {
		this.SetRespondable(false);
	}

	public HintCandidate ShowHint() {
		var best = HintManager.Instance.FindBestHintCandidate();
		if(best != null)
		{
			best.ShowHint();
		}
		return best;
	}

	public void OnPress() {
		if (!enabled)
			return;
		
		var rechargingControl = GetComponentInParent<RechargingControl>();
		if(rechargingControl.IsRecharged)
		{
			var hint = ShowHint();
			if(hint != null)
			{
				if(hint.DischargeHint)
				{
					rechargingControl.Discharge();
				}
			}
			if (hint == null) {
				GetComponent<NothingToHintMessage>().ShowMessage();
			}
		}
	}

	/// <summary>
	/// The cheat path shows a hint without checking or spending the charge.
	/// </summary>
	void OnCheatHintPressed() {
		ShowHint();
	}
}
