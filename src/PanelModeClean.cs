/*
 * Panel mode named "Clean", with only the base logging on activation and deactivation.
 */
using UnityEngine;

public class PanelModeClean : PanelMode {

	public PanelModeClean(Panel panel) : base(panel) {
	}

	public override string Name {
		get { return "Clean"; }
	}

}
