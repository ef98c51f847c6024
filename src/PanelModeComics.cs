/*
 * Panel mode named "Comics" that exposes the text and continue-button visibility of the
 * ComicsPanel among the panel's children. The ComicsPanel is looked up on first use and then
 * cached.
 */
using UnityEngine;

public class PanelModeComics : PanelMode {

	private ComicsPanel _comicsPanel;

	public PanelModeComics(Panel panel) : base(panel) {

	}

	public override string Name {
		get { return "Comics"; }
	}

	public ComicsPanel ComicsPanel {
		get { return _comicsPanel ?? (_comicsPanel = Panel.GetComponentInChildren<ComicsPanel>()); }
	}

	public string Text {
		get { return ComicsPanel.Text; }
		set { ComicsPanel.Text = value; }
	}

	public bool ContinueButtonVisible {
		get { return ComicsPanel.ContinueButtonVisible; }
		set { ComicsPanel.ContinueButtonVisible = value; }
	}
}
