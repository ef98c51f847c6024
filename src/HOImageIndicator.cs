/*
 * Image indicator that shows a black silhouette until its object arrives. It then turns white,
 * fades over 0.3 seconds and asks the parent image matrix to replace it.
 */
using UnityEngine;
using GameLogic;

public class HOImageIndicator : HOEventIndicator, ITooltipSource {

	void ITooltipSource.UpdateTooltip(TextTooltip tooltip) {
    	// The tooltip always shows the title, even before the object is found.
    	tooltip.Text = Title;
    }

	void OnObjectFlyFinished() {
		this.SetColor(Color.white);
		this.ChangeOpacityTo(0, 0.3f).SetFinalMessage(gameObject, "Replace", this);
	}
	
	public virtual void SetImage(Sprite sprite) {
		GetComponent<SpriteRenderer>().sprite = sprite;
		this.SetColor(Color.black);
	}
	
	public void Replace() {
		// Requires an HOImageMatrix among the parents.
		GetComponentInParent<HOImageMatrix>().ReplaceIndicator(this);
	}
}
