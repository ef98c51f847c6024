/*
 * On DoAction, asks SingleTaskManager to show a task message and to play its button animation,
 * each switched on by its own serialized flag.
 */
using UnityEngine;
using GameLogic;

[RequireComponent(typeof(EventWatcher))]
public class DisplayTaskMessage : SingleEventAction
{
	[SerializeField]
	string textKey;

	[SerializeField]
	bool showMessage;

	[SerializeField]
	bool playButtonAnimation = true;

	protected override void DoAction()
	{
        if(showMessage)
        {
            // An empty key is passed as null so ShowMessage falls back to the active task's own
            // key.
            SingleTaskManager.ShowMessage(string.IsNullOrEmpty(textKey) ? null : textKey);
        }

        if(playButtonAnimation)
        {
            SingleTaskManager.PlayAnimation();
        }
	}
}
