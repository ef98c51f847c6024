/*
 * Shows a hidden-object event's title as UI text, with a crossing animation stretched to the
 * text's width. The text takes the interactive colour while the event is unavailable and gets its
 * colour back once the event is ready.
 */
using UnityEngine;
using UnityEngine.UI;


[RequireComponent(typeof(GameLogic.EventWatcher))]
public class HOTextIndicator : HOEventIndicator
{
	[SerializeField]
	private Text text;
	[SerializeField]
	private SpriteAnimator crossingAnimation;
	[SerializeField]
	private Color interactiveColor;
	[SerializeField]
	private float animationUnscaledWidth=100;
	private bool wasUnavailable;
	
	private Color usualColor;
	

	private void OnObjectFlyFinished()
	{
		crossingAnimation.enabled = true;
	}
	
	private void OnSetState()
	{
		if(EventWatcher.Event.IsUnavailable)
		{
			wasUnavailable = true;
			// The original colour is saved only on this path, and ChangeToReadyState restores it
			// only when this path has run.
			usualColor = text.GetColor();
			text.SetColor(interactiveColor);
		}
	}
	
	private void ChangeToReadyState()
	{
		if(wasUnavailable)
		{
			text.SetColor(usualColor);
		}
	}	

	private void SetCompletedState()
	{
		crossingAnimation.SetLastFrame();		
	}
	
	void Start()
	{
		text.text = Title;
		// Stretches the animation sideways to fit the text; for example, a preferred width of 250
		// over an unscaled width of 100 gives an x scale of 2.5.
		crossingAnimation.transform.localScale = new Vector3(text.preferredWidth/animationUnscaledWidth,1,1);
	}
	
	public override void SetEventID(string id)
	{
		base.SetEventID(id);
		text.text = Title;
		crossingAnimation.transform.localScale = new Vector3(text.preferredWidth/animationUnscaledWidth,1,1);		
	}
}
