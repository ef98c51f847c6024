/*
 * Shows a found/total counter on a tool's inventory holder for tools collected in parts. The tool
 * comes from the parent ToolHolder, and its find events are looked up by tool name. Both are
 * cached on first access. The text is recomputed whenever a part is added or the tool is attached.
 * Update only shows or hides the text, depending on whether the holder is fully visible.
 */
using GameLogic;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class CollectionCounter : MonoBehaviour
{
    [SerializeField] private string formatString = "{0}/{1}";
    [SerializeField] private Text textField;
    /// <summary>
    /// Filled on first read of Tool from the nearest parent ToolHolder, so the component must sit
    /// under one.
    /// </summary>
    Tool _tool;
    public Tool Tool
    {
        get
        {
            return _tool ?? (_tool = GetComponentInParent<ToolHolder>().Tool);
        }
    }

    List<ToolFindEvent> _sameToolFindEvents;
    /// <summary>
    /// The lookup runs once, on first access, and the list is reused after that.
    /// </summary>
    List<ToolFindEvent> SameToolFindEvents
    {
        get
        {
            if (_sameToolFindEvents == null)
            {
                string toolName = Tool.Name;
                _sameToolFindEvents = EventManager.Instance.FindEvents<ToolFindEvent>(e => e.ToolName == toolName);
            }
            return _sameToolFindEvents;
        }
    }

    void Start()
    {
        // A tool with exactly one find event is not split into parts, so the whole counter object
        // is switched off.
        if (SameToolFindEvents.Count == 1)
        {
            gameObject.SetActive(false);
        }
    }

    void Update()
    {
        textField.enabled = ShouldBeVisible();
    }

    public void OnToolPartAddedToHolder()
    {
        UpdateCounterValue();
    }

    /// <summary>
    /// Reached by name through the BroadcastMessage in ToolHolder.OnToolAttached.
    /// </summary>
    private void OnToolAttachToHolder()
    {
        UpdateCounterValue();
    }

    private void UpdateCounterValue()
    {
        // Example: three events valued 1, 1 and 2, with the first two completed, give 2 found out
        // of 4 in total, shown as "2/4" with the default format; with none completed the text is
        // empty.
        var foundCountersSum = SameToolFindEvents.FindAll(e => e.IsCompleted).Sum(c => c.CollectionCounterValue);
        textField.text = foundCountersSum > 0 ? String.Format(formatString, foundCountersSum, SameToolFindEvents.Sum(c => c.CollectionCounterValue)) : string.Empty;
    }

    private bool ShouldBeVisible()
    {
        return Tool.IsInInventory && Tool.Holder.IsFullyVisibleInWindow();
    }
}
