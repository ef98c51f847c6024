/*
 * Panel mode named "Minigame", the name SkipButton's cheat path compares against. It sets the
 * child MinigamePanel's help text (a null key clears it) and returns itself for chaining.
 */
using UnityEngine;

public class PanelModeMinigame : PanelMode {

	public PanelModeMinigame(Panel panel) : base(panel) {
	}

	public override string Name {
		get { return "Minigame"; }
	}

	public PanelModeMinigame SetMinigameHelpKey(string textKey) {
		Panel.GetComponentInChildren<MinigamePanel>().SetMinigameHelpKey(textKey);
		return this;
	}

}
