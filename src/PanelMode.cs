/*
 * Base for named panel modes bound to one Panel. Activate asks that panel to switch to this mode;
 * the panel then calls OnUnSetMode on the old mode and OnSetMode on the new one, which by default
 * only log.
 */
using UnityEngine;

public abstract class PanelMode {

	public Panel Panel { get; private set; }
	
	public PanelMode(Panel panel) {
		this.Panel = panel;
	}
	
	public void Activate() {
		this.Panel.SetMode(this);
	}
	
	public abstract string Name { get; }
	
	public virtual void OnSetMode() {
		Debug.LogFormat(Panel.gameObject, "Panel mode {0} activated.", Name);
	}

	public virtual void OnUnSetMode() {
		Debug.LogFormat(Panel.gameObject, "Panel mode {0} deactivated.", Name);
	}
}
