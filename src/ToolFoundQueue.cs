/*
 * Shows found-tool popups one at a time. Add enqueues a tool and starts the display coroutine only
 * if it is not already running; later additions are picked up by the running loop. Each popup
 * waits out the pause flag. The next one waits until no popup is open, the pause is lifted and the
 * playfield's input is not blocked. After that, input is blocked for toolFoundDelayTime and the
 * queue waits the same time.
 */
using GameLogic;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ToolFoundQueue : MonoBehaviour
{
    public class EnqueuedTool
    {
        public String toolName;
        public String toolPart;
        public EventHandler DialogClosed;

        public EnqueuedTool(String toolName, String toolPart, EventHandler DialogClosed = null)
        {
            this.toolName = toolName;
            this.toolPart = toolPart;
            this.DialogClosed = DialogClosed;
        }
    }

    /// <summary>
    /// Guards against a second coroutine draining the same queue.
    /// </summary>
    private bool showingToolsInProgress;
    Queue<EnqueuedTool> toolNamesToShow = new Queue<EnqueuedTool>();

    [SerializeField]
    private float toolFoundDelayTime = 0.5f;

    private void Add(String toolName, String toolPart, EventHandler DialogClosed = null)
    {
        toolNamesToShow.Enqueue(new EnqueuedTool(toolName, toolPart, DialogClosed));
        if (!showingToolsInProgress)
        {
            StartCoroutine(ShowTools());
        }
    }

    /// <summary>
    /// Only the tool name and part are taken from the event.
    /// </summary>
    public void Add(ToolFindEvent _event, EventHandler DialogClosed = null)
    {
        String toolName = _event.ToolName;
        String toolPart = _event.ToolPart;
        Add(toolName, toolPart, DialogClosed);
    }

    IEnumerator ShowTools()
    {
        showingToolsInProgress = true;
        while (toolNamesToShow.Count > 0)
        {
            // While the flag is set nothing is dequeued, so tools added in the meantime keep their
            // order.
            while (IsPausedUntilLevelWasLoaded)
            {
                yield return null;
            }
            EnqueuedTool tool = toolNamesToShow.Dequeue();
            // The caller's handler, if any, is hooked to this popup's close.
            ToolFoundWindow.Create(tool.toolName, tool.toolPart).DialogClosed += tool.DialogClosed;
            while (
                ToolFoundWindow.HasOpenedInstances() || 
                IsPausedUntilLevelWasLoaded ||
                Playfield.Current != null && Playfield.Current.InputBlocker.HasBlock()
            )
            {
                yield return null;
            }
            // Blocking input for the delay keeps the next wait from ending before the gap has
            // passed.
            if (Playfield.Current)
            {
                Playfield.Current.InputBlocker.AddBlock(toolFoundDelayTime);
            }
            yield return new WaitForSeconds(toolFoundDelayTime);
        }
        showingToolsInProgress = false;
    }

    /// <summary>
    /// Skips the displaying of new tool found messages until the initial level is loaded.
    /// </summary>
    public bool IsPausedUntilLevelWasLoaded { get; set; }

    /// <summary>
    /// Unity calls this after a scene load, which lifts the pause.
    /// </summary>
    void OnLevelWasLoaded()
    {
        IsPausedUntilLevelWasLoaded = false;
    }
}
