/*
 * Shows a black-bar message when a dragged object is dropped on this object and the drop does not
 * match this object's event. It reads the event of the dragged object's starter and compares it
 * with the event watched here. A per-event table can override the default message.
 */
using UnityEngine;
using System;

namespace GameLogic
{
	public class DragObjectWrongBBT : MonoBehaviour
	{
		[Serializable]
		public class SpecificBBTRecord
		{
			public string wrongDropEventID;
			public string BBT;
		}

		[SerializeField] SpecificBBTRecord[] specificBBTRecords;

		[SerializeField] string defaultWrongDropBBT = "BBT_WRONG_TOOL_APPLY_1,BBT_WRONG_TOOL_APPLY_2,BBT_WRONG_TOOL_APPLY_3,BBT_WRONG_TOOL_APPLY_4";

		//called from DragObject
		void OnDropObject(DragObject dragObject)
		{
			// The dragged object's event stays null when it carries no DragObjectInfo.
			var dragObjectInfo = dragObject.GetComponent<DragObjectInfo>();

			Event dragEvent = null;

			if(dragObjectInfo != null) {
				dragEvent = dragObjectInfo.DragObjectStarter.EventWatcher.Event;
			}

			var watcher = GetComponent<EventWatcher>();

			//DragObject can drop to Controllers as well. Drop to to controller's events is ok.
			if (watcher == null || watcher.Event != dragEvent)
			{
				// A drag without an event is looked up under a null id, so a record with a null
				// event id can match it.
				var wrongDropEventID = dragEvent != null ? dragEvent.ID : null;
				// The first matching record wins; with no match the default text list is used.
				var wrongDropRecord = Array.Find(specificBBTRecords, x => x.wrongDropEventID == wrongDropEventID);

				BlackBar.Show(wrongDropRecord != null ? wrongDropRecord.BBT : defaultWrongDropBBT);
			}
		}
	}
}
