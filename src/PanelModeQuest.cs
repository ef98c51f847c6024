/*
 * Panel mode named "Quest", the name Panel uses as its default mode unless configured otherwise.
 */
using UnityEngine;

public class PanelModeQuest : PanelMode {

	public PanelModeQuest(Panel panel) : base(panel) {
		
	}
	
	public override string Name {
		get { return "Quest"; }
	}
}
