/*
 * Moves, rotates and scales the target transform toward this object's own position, rotation and
 * scale, optionally holding an input block until all of it ends. PlayCoroutine adds the block,
 * waits the delay, then starts one changer for each property that differs. Each changer's Finished
 * event lowers a shared counter, and playback completes when it reaches zero. A check after time
 * plus 0.1 seconds forces completion if the target was destroyed or disabled, since its changers
 * then never report. ShowLastFrame jumps straight to the end pose.
 */
using UnityEngine;
using System.Collections;
using ObjectsExtensionMethods;

namespace GameLogic
{
	public class SpriteTransformationAnchor : View {
		[SerializeField] bool changePosition = true;
		[SerializeField] bool changeRotation = true;
		[SerializeField] bool rotateClockwise = true;
		[SerializeField] bool changeScale = true;
		[SerializeField] bool useWorldSpace = true;
		
		[SerializeField] public Transform changingObject;
		
		[SerializeField] float time;
		
		[SerializeField] float delay = 0f;
		
		
		
		
		[SerializeField] bool blockMouse = true;
		/// <summary>
		/// Records whether this instance holds a block, so RemoveInputBlock releases it only once
		/// even when called from both completion and OnDestroy.
		/// </summary>
		bool inputIsBlocked;
		
		
		// Используется, чтобы не задвигать установку/убирание блокировки ввода
		int activeChangerCounter;
		
		//-----------------------------------
		public override void Play()
		{
			base.Play();
			StartCoroutine(PlayCoroutine());
		}
		
		
		System.Collections.IEnumerator PlayCoroutine()
		{
			if (blockMouse)
			{
				Playfield.Current.InputBlocker.AddBlock();
				inputIsBlocked = true;
			}
			if (delay != 0)
			{
				yield return new WaitForSeconds(delay);
			}
			
			// Reset before any changer starts, because each started changer adds one and each
			// Finished event subtracts one.
			activeChangerCounter = 0;
			if (changePosition)
			{
				// When the values already match, no changer is started and the counter is not
				// raised, so this property never delays completion.
				if (transform.position != changingObject.position)
				{
					if (useWorldSpace)
					{
						changingObject.transform.MoveTo(transform.position.x, transform.position.y, time).Finished += OnMovingFinished;
					}
					else
					{
						// Local mode reads the anchor's localPosition and passes false, so the
						// target moves in its parent's space.
						changingObject.transform.MoveTo(transform.localPosition.x, transform.localPosition.y, time, false).Finished += OnMovingFinished;
					}
					activeChangerCounter++;
				}
			}
			
			if (changeRotation)
			{
				if (transform.rotation.eulerAngles.z != changingObject.rotation.eulerAngles.z)
				{
					changingObject.transform.RotateTo(transform.rotation.eulerAngles.z, time, useWorldSpace, rotateClockwise).Finished += OnMovingFinished;
					activeChangerCounter++;
				}
			}
			
			if (changeScale)
			{
				if (transform.localScale != changingObject.localScale)
				{
					changingObject.transform.ScaleTo(transform.localScale, time).Finished += OnMovingFinished;
					activeChangerCounter++;
				}
			}
			// Completes at once when nothing differed. For example, if position, rotation and
			// scale all match, the counter stays 0, so OnPlayingCompleted runs and the block is
			// removed here.
			UpdateMovingState();
			// The extra 0.1 seconds gives changers that run on Update a frame or so to raise
			// Finished before the check below.
			yield return new WaitForSeconds(time + 0.1f);
			
			if (activeChangerCounter != 0) // время вышло, а один из изменителей ещё в работе, значит не сработал метод OnMovingFinished из-за OnDestroy или SetActive(false)
			{
				if (changingObject == null || !changingObject.gameObject.activeInHierarchy)
				{
					Debug.LogErrorFormat(gameObject, "SpriteTransformationAnchor {0}: object destroyed or disabled before finishing moving. Completing moving.", name);
					activeChangerCounter = 0;
					UpdateMovingState();
					
					// отключаем все изменители
					if (changingObject != null)
					{
						// A disabled changer stops getting Update, so it can no longer call Finish
						// and lower the counter a second time.
						foreach (Changer c in changingObject.gameObject.GetComponents<Changer>())
						{
							c.enabled = false;
						}
					}
				}
			}
		}
		
		
		
		/// <summary>
		/// Completion and removal of the block happen only when no changer is still counted.
		/// </summary>
		void UpdateMovingState()
		{
			if (activeChangerCounter == 0)
			{
				OnPlayingCompleted();
				RemoveInputBlock();
			}
		}
		
		
		void OnDestroy()
		{
			RemoveInputBlock();
		}
		
		
		void RemoveInputBlock()
		{
			if (inputIsBlocked)
			{
				if (Playfield.Current != null)
				{
					Playfield.Current.InputBlocker.RemoveBlock();
				}
				inputIsBlocked = false;
			}
		}
		
		
		/// <summary>
		/// Shared handler for every changer started in PlayCoroutine, so the order in which they
		/// finish does not matter.
		/// </summary>
		void OnMovingFinished(object sender, System.EventArgs e)
		{
			activeChangerCounter--;
			UpdateMovingState();
		}
		
		
		/// <summary>
		/// Copies world position, world rotation and local scale straight across, with no animation
		/// and no completion event.
		/// </summary>
		public override void ShowLastFrame()
		{
			if (changePosition)
			{
				changingObject.transform.position = transform.position;
			}
			if (changeRotation)
			{
				changingObject.transform.rotation = transform.rotation;
			}
			if (changeScale)
			{
				changingObject.transform.localScale = transform.localScale;
			}
		}
	}
}
