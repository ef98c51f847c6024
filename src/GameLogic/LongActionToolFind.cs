/*
 * Turns a long action into a tool-find step: when the long action starts it queues the watched
 * event in the inventory's tool-found queue. When that queued entry is handled, the callback
 * completes the long action. It also turns off the playfield block until complete, since that
 * block must not be held here.
 */
using UnityEngine;
using System;

namespace GameLogic
{
	[RequireComponent(typeof(LongActionController))]
	public class LongActionToolFind : MonoBehaviour
	{

		/// <summary>
		/// Received by message from LongActionController after its delays and fade wait.
		/// </summary>
		void StartLongAction(LongActionController longActionController)
		{
			if (longActionController.BlockPlayfieldUntilComplete)
			{
				Debug.LogError("LongActionController should not have blockPlayfieldUntilComplete == true. Please turn if off.\nBlock will be removed now.");
				// Clears the flag and releases the block already taken, so the playfield is not
				// left blocked while the dialog is queued.
				longActionController.BlockPlayfieldUntilComplete = false;
				longActionController.UnblockPlayfield();
			}
			OpenToolFindDialog();
		}

		private void OpenToolFindDialog()
		{
			// The callback completes the long action, which completes the event in OnEvent mode
			// and releases any block.
			var onEventHandler = new EventHandler((sender, e) => { GetComponent<LongActionController>().Complete(); });
			
			Inventory.Instance.AddToToolFoundQueue(GetComponent<EventWatcher>().Event, onEventHandler);
		}
	}
}
