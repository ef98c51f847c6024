/*
 * Shows a black-bar message when a ToolApplyController sends OnClickWithWrongTool. A tool other
 * than the required one gets a per-tool message from the table, or the default. The required tool
 * gets the incomplete-apply text, as it reaches here only when its event cannot be completed.
 */
using System;
using UnityEngine;

namespace GameLogic
{
	public class WrongToolApplyBBT : MonoBehaviour
	{
		[Serializable]
		public class SpecificBBTRecord
		{
			public string toolName;
			public string BBT;
		}

		[SerializeField] SpecificBBTRecord[] specificBBTRecords;

		[SerializeField] string wrongToolClickBBT = "BBT_WRONG_TOOL_APPLY_1,BBT_WRONG_TOOL_APPLY_2,BBT_WRONG_TOOL_APPLY_3,BBT_WRONG_TOOL_APPLY_4";
		[SerializeField] string incompleteToolClickBBT = "BBT_INCOMPLETE_TOOL_APPLY_1,BBT_INCOMPLETE_TOOL_APPLY_2,BBT_INCOMPLETE_TOOL_APPLY_3";

		//this method is called from ToolApplyController
		void OnClickWithWrongTool(Tool tool)
		{
			// Reads the required tool from the sibling controller's event, so this needs a
			// ToolApplyController on the same object.
			string correctToolName = GetComponent<ToolApplyController>().ToolApplyEvent.ToolName;

			if(correctToolName != tool.Name) {
				// The first record with the tool's name wins.
				var specificRecord = Array.Find(specificBBTRecords, x => x.toolName == tool.Name);
				string text = specificRecord != null ? specificRecord.BBT : wrongToolClickBBT;
				BlackBar.Show(text);
			}
			else {
				BlackBar.Show(incompleteToolClickBBT);
			}
		}
	}
}
