/*
 * A popup that presents a freshly created tool with its title. Closing it by press or by fade
 * click raises DialogClosed, then sends the tool flying to the inventory, then destroys the
 * window. A static count, raised in Awake and lowered in OnDestroy, tells ToolFoundQueue whether
 * any popup is still alive.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ToolFoundWindow : MonoBehaviour, IFadeClickListener
{
    /// <summary>
    /// Unity runs OnDestroy after the frame in which Destroy is called, so a closed window still
    /// counts until then.
    /// </summary>
    private static int createdWindowsCounter = 0;

    [SerializeField]
    private SpriteRenderer toolAnchor;

    [SerializeField]
    private Text messageText;

    public event EventHandler DialogClosed;

    public static bool HasOpenedInstances()
    {
        return createdWindowsCounter > 0;
    }

    Tool tool;
    public Tool Tool
    {
        get
        {
            return tool;
        }
        set
        {
            // Attaching the tool to the anchor sprite and setting the title both happen on
            // assignment.
            tool = value;
            tool.AttachToSprite(toolAnchor);
            messageText.text = tool.WndTitle;
        }
    }

    public static ToolFoundWindow Create()
    {
        // Parented under the shared Panel instance.
        ToolFoundWindow newWindow = (ToolFoundWindow)Instantiate(Inventory.Instance.ToolFoundWindowPrefab);
        newWindow.transform.SetParent(Panel.Instance.transform);
        return newWindow;
    }

    void Awake()
    {
        createdWindowsCounter++;
    }

    void OnDestroy()
    {
        createdWindowsCounter--;
    }

    public static ToolFoundWindow Create(string toolName, String toolPart)
    {
        var toolFoundWindow = Create();
        // A new tool is created for every popup and takes the event's part before it is attached.
        Tool tool = Inventory.Instance.ToolManager.CreateTool(toolName);
        tool.Part = toolPart;
        tool.AttachToToolFoundWindow(toolFoundWindow);
        return toolFoundWindow;
    }

    void OnPress()
    {
        Destroy();
    }

    public void OnFadeClick()
    {
        Destroy();
    }

    void Destroy()
    {
        OnDialogClosed();
        tool.FlyToInventory();
        Destroy(gameObject);
    }

    /// <summary>
    /// With no name every popup is removed; this path neither raises DialogClosed nor sends the
    /// tool to the inventory.
    /// </summary>
    public static void DestroyImmediately(string toolName = null)
    {
        foreach (var window in FindObjectsOfType<ToolFoundWindow>())
        {
            if (toolName == null || window.Tool.Name == toolName)
                Destroy(window.gameObject);
        }
    }

    protected virtual void OnDialogClosed()
    {
        if (DialogClosed != null)
        {
            DialogClosed(this, EventArgs.Empty);
        }
    }
}
