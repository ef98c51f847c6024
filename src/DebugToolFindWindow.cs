/*
 * Debug window that lists the tool names of every tool-find event that is not yet completed,
 * sorted and filtered by a typed substring, with an Add button on each row that gives that tool to
 * the inventory. Update toggles the window on its key and keeps it hidden while the player
 * database is empty. It rebuilds the list when the window opens, after any inventory change newer
 * than the last search, and when a level loads while visible. WindowFunction draws the rows on
 * each GUI pass and waits until the scroll view is closed before adding a tool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GameLogic;

public class DebugToolFindWindow : DebugWindow
{
    private string textKey = string.Empty;
    private Vector2 scrollPosition;
    private List<string> toolNames;
    /// <summary>
    /// Time.time of the last rebuild; Update compares it with the inventory's last change time to
    /// decide when to rebuild again.
    /// </summary>
    private float LastToolsSearchTime;

    protected override void WindowFunction(int windowID)
    {
        string selectedToolName = null;
        textKey = GUILayout.TextField(textKey);

        scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(windowRect.width - 15), GUILayout.Height(windowRect.height - 50));

        foreach (string toolName in GetFilteredToolNames())
        {
            if (this.IsGUIToolControlPressed(toolName))
            {
                selectedToolName = toolName;
            }
        }

        GUILayout.EndScrollView();

        // The tool is added only after EndScrollView, so every row and the scroll view are closed
        // in this pass; the rebuilt list shows from the next pass.
        if (selectedToolName != null)
        {
            Inventory.DebugAddTool(selectedToolName);
            this.FindUnfoundToolNames();

            selectedToolName = null;
        }

        base.WindowFunction(windowId);
    }

    private void FindUnfoundToolNames()
    {
        var em = EventManager.Instance;

        // The HashSet drops duplicates when several open events name the same tool.
        var uncompletedToolEvents = new HashSet<string>(em
                    .FindEvents<ToolFindEvent>(x => !x.IsCompleted)
                    .Select(e => e.ToolName));

        this.toolNames = uncompletedToolEvents
            .OrderBy(x => x)
            .ToList();

        this.LastToolsSearchTime = Time.time;
    }

    private List<string> GetFilteredToolNames()
    {
        // Uses a case-sensitive substring match; with an empty key the full list is returned as
        // is.
        return textKey != string.Empty ?
            this.toolNames.FindAll(x => x.Contains(textKey)) :
            this.toolNames;
    }

    private bool IsGUIToolControlPressed(string toolName)
    {
        GUILayoutOption[] options = { };

        bool isPressed = false;

        GUILayout.BeginHorizontal(options);
        GUILayout.Label(toolName, options);

        GUILayout.FlexibleSpace();

        isPressed = GUILayout.Button("Add", options);

        GUILayout.EndHorizontal();

        return isPressed;
    }

    /// <summary>
    /// Replaces the base toggle instead of calling it, so the empty-database rule and the rebuild
    /// on opening also apply.
    /// </summary>
    protected override void Update()
    {
        if (Input.GetKeyDown(this.openCloseKeyCode))
        {
            this.isVisible = !this.isVisible;

            if (PlayerDB.Instance.IsEmpty)
            {
                this.isVisible = false;
            }

            if (isVisible)
            {
                this.FindUnfoundToolNames();
            }
        }

        // Keeps the open list current: for example, a tool added elsewhere moves LastChangeTime
        // past LastToolsSearchTime and causes one rebuild, which resets the search time.
        if (this.isVisible && Inventory.Instance != null && Inventory.Instance.LastChangeTime > this.LastToolsSearchTime)
        {
            this.FindUnfoundToolNames();
        }
    }

    /// <summary>
    /// Unity calls this after a scene loads; a visible list is rebuilt for the new scene.
    /// </summary>
    private void OnLevelWasLoaded()
    {
        if (this.isVisible)
        {
            this.FindUnfoundToolNames();
        }
    }
}
