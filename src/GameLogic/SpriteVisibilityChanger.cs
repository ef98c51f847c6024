/*
 * Shows or hides one sprite, either at once or by fading its opacity, after an optional delay.
 * ShowFirstFrame puts the sprite in the opposite of its target state and ShowLastFrame puts it in
 * the target state. Fade modes make the sprite visible, set the start opacity and launch an
 * opacity changer whose final message calls FinishFade. Optionally, whether the object is
 * respondable follows its visibility.
 */
using System.Collections;
using UnityEngine;
using ObjectsExtensionMethods;

namespace GameLogic
{
	[RequireComponent (typeof(EventWatcher))]
	public class SpriteVisibilityChanger : View
	{
		public enum Mode
		{
			Show,
			Hide,
			FadeShow,
			FadeHide
		}
		
		[SerializeField] SpriteRenderer changingObject;
		[SerializeField] float fadeTime = 0.3f;
		
		[SerializeField] float delay = 0f;
		
		[SerializeField] Mode action = Mode.Show;
		
		[SerializeField] bool notRespondableIfHidden;
		
		
		[SerializeField] bool blockMouse = true;
		
		void Awake()
		{
			// Falls back to a SpriteRenderer on the same object when none is assigned.
			if (changingObject == null)
			{
				changingObject = GetComponent<SpriteRenderer>();
			}
		}
		
		
		public override void ShowFirstFrame()
		{
			if (action == Mode.Show || action == Mode.FadeShow)
			{
				changingObject.SetVisible(false);
			}
			else
			{
				changingObject.SetVisible(true);
			}
			
			UpdateRespondableState();
		}
		
		
		public override void Play()
		{
			base.Play();
			StartCoroutine(PlayCoroutine());
		}
		
		
		IEnumerator PlayCoroutine()
		{
			if (action == Mode.FadeShow || action == Mode.FadeHide)
			{
				if (blockMouse)
				{
					// The block is given a duration of delay plus fade time, so nothing here
					// removes it later.
					Playfield.Current.InputBlocker.AddBlock(delay + fadeTime);
				}
				if (delay != 0)
				{
					yield return new WaitForSeconds(delay);
				}
				changingObject.SetVisible(true);
				
				// FadeShow runs from 0 to 1 and FadeHide from 1 to 0. The sprite is made visible
				// first in both cases, so a fade-out can be seen.
				float startOpacity = (action == Mode.FadeShow ? 0 : 1);
				float finalOpacity = (action == Mode.FadeShow ? 1 : 0);
				
				changingObject.SetOpacity(startOpacity);
				// When the fade ends, the changer sends FinishFade to this gameObject with this
				// component as the argument.
				changingObject.ChangeOpacity(startOpacity, finalOpacity, fadeTime).SetFinalMessage(gameObject, "FinishFade", this);
			}
			else
			{
				if (blockMouse)
				{
					Playfield.Current.InputBlocker.AddBlock(delay);
				}
				if (delay != 0)
				{
					yield return new WaitForSeconds(delay);
				}
				ShowLastFrame();
				OnPlayingCompleted();
			}
		}
		
		void FinishFade(SpriteVisibilityChanger changer)
		{
			// SendMessage reaches every component on the object that has FinishFade, so this
			// filter stops another changer's fade from completing this one.
			if (changer != this) return;
			ShowLastFrame();
			OnPlayingCompleted();
		}
		
		
		public override void ShowLastFrame()
		{
			if (action == Mode.Show || action == Mode.FadeShow)
			{
				changingObject.SetVisible(true);
			}
			else
			{
				changingObject.SetVisible(false);
			}
			
			UpdateRespondableState();
		}
		
		
		
		void UpdateRespondableState()
		{
			// задаем респондабельность
			if (notRespondableIfHidden)
			{
				// Respondable state mirrors the branch visibility that was just set.
				changingObject.gameObject.SetRespondable(changingObject.gameObject.IsVisible());
			}
		}
	}
}
