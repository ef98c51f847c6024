/*
 * Starts a hidden-object round. Either on start or on this object's completion hooks, it waits an
 * optional delay, optionally blocking input for that time. It then builds the indicator matrix
 * from a sibling builder and activates the panel's hidden-object mode with it. On destroy it
 * clears those indicators and returns the panel to quest mode.
 */
using UnityEngine;
using System.Collections;

public class HOGame : MonoBehaviour {

	public enum EventMode {
		OnStart,
		OnEvent
	}

	public EventMode when;
	[SerializeField] private float actionDelay;
	[SerializeField] private float delayOnLoad;
	[SerializeField] private bool blockPlayfield;
	
	HOIndicatorMatrix indicatorMatrix;
	
	void Start() {
		if(when == EventMode.OnStart) {
			StartCoroutine(Play(delayOnLoad));
		}
	}
	
	void ChangeToCompletedState() {
		if(when == EventMode.OnEvent) {
			// A live completion uses actionDelay, while the restored completed state uses
			// delayOnLoad.
			StartCoroutine(Play(actionDelay));
		}
	}
	
	void SetCompletedState() {
		if(when == EventMode.OnEvent) {
			StartCoroutine(Play(delayOnLoad));
		}
	}
	
	IEnumerator Play(float delay) {
		// With a zero delay nothing is blocked, and the matrix is built before StartCoroutine
		// returns.
		if (delay > 0) {
			if (blockPlayfield) {
				Playfield.Current.InputBlocker.AddBlock(delay);
			}
			yield return new WaitForSeconds(delay);
		}
		indicatorMatrix = GetComponent<HOIndicatorMatrixBuilder>().GetIndicatorMatrix();
		Panel.Instance.GetMode<PanelModeHO>().SetIndicators(indicatorMatrix).Activate();
	}

	void OnDestroy() {
		// The check skips panel cleanup when the panel is already gone.
		if (Panel.Instance != null) {
			Panel.Instance.GetMode<PanelModeHO>().SetIndicators(null);
			Panel.Instance.GetMode<PanelModeQuest>().Activate();
		}
	}

}
