/*
 * Base for timed animations, running only while enabled. Launch resets the elapsed time and
 * enables the changer. Subclass Update advances changingTime and calls Finish, which resets,
 * disables, raises Finished and then sends an optional stored message.
 */
using System;
using UnityEngine;

namespace ObjectsExtensionMethods
{
	public class Changer : MonoBehaviour
	{
		public float requiredTime = 0;
		public float changingTime = 0;
		
		public event EventHandler Finished;

		protected virtual void OnFinished()
		{
			if (Finished != null)
			{
				Finished(this, EventArgs.Empty);
			}
		}
		
		
		public virtual void Launch()
		{
			changingTime = 0;
			enabled = true;
		}
		public void Stop()
		{
			enabled = false;
		}
		public void Finish()
		{
			changingTime = 0;
			Stop();
			OnFinished();
			
			// send final message
			if ((finalMsgObject != null) && (finalMsgName != null))
			{
				// The message goes out after the Finished event. With the default RequireReceiver
				// option, Unity logs an error if nothing handles it.
				finalMsgObject.SendMessage(finalMsgName, finalMsgValue, finalMsgOptions);
			}
		}
		
		GameObject finalMsgObject;
		string finalMsgName;
		object finalMsgValue;
		SendMessageOptions finalMsgOptions;
		/// <summary>
		/// Only one message is stored per changer, so a later call replaces the earlier one.
		/// </summary>
		public void SetFinalMessage(GameObject gameObject, string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			finalMsgObject = gameObject;
			finalMsgName = methodName;
			finalMsgValue = value;
			finalMsgOptions = options;
		}
	}

}
