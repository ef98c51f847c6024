/*
 * Panel mode named "HO". SetIndicators hands a matrix to the child HOPanel, or clears the current
 * matrix when given null, and returns itself so calls can chain.
 */
using UnityEngine;

public class PanelModeHO : PanelMode {

	public PanelModeHO(Panel panel) : base(panel) {
	}

	public override string Name {
		get { return "HO"; }
	}

	public PanelModeHO SetIndicators(HOIndicatorMatrix indicatorMatrix) {
		if (indicatorMatrix != null)
			Panel.GetComponentInChildren<HOPanel>().SetIndicators(indicatorMatrix);
		else
			Panel.GetComponentInChildren<HOPanel>().DestroyIndicators();
		return this;
	}
}
