/*
 * Moves a tool pickup through its states. Entering the ready state blocks input, then completes
 * the object's EventWatcher event, either after the delay or at once. The completed state releases
 * one input block and loads the exit scene if it is set and available. It then pauses the
 * inventory's tool-found queue until a level loads and queues the event there.
 */
using UnityEngine;

using GameLogic;

public class FinalToolTaker : MonoBehaviour
{
    [SerializeField]
    private float delay;

    [SerializeField]
    private SceneLink exitZone;

    private void ChangeToReadyState()
    {
        Playfield.Current.InputBlocker.AddBlock();
        Invoke("FindTool", delay);
    }

    private void SetReadyState()
    {
        Playfield.Current.InputBlocker.AddBlock();
        Invoke("FindTool", 0);
    }

    private void SetCompletedState()
    {
        Playfield.Current.InputBlocker.AddBlock();
        // Invoke with zero delay defers the change to a later frame instead of running it inside
        // this call.
        Invoke("ChangeToCompletedState", 0);
    }

    private void FindTool()
    {
        GetComponent<EventWatcher>().Event.Complete(false);
    }

    private void ChangeToCompletedState()
    {
        Playfield.Current.InputBlocker.RemoveBlock();
        ExitFromScene();
        Inventory.Instance.ToolFoundQueue.IsPausedUntilLevelWasLoaded = true;
        Inventory.Instance.AddToToolFoundQueue(GetComponent<EventWatcher>().Event);
    }

    private void ExitFromScene()
    {
        if (exitZone != null && exitZone.IsAvailable)
        {
            exitZone.LoadTargetScene();
        }
    }
}
