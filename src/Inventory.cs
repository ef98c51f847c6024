/*
 * Keeps the tool bar: each tool sits in a ToolHolder that is a child of the ChildrenOrganizer, and
 * the list of tool names and the scroll offset are kept in PlayerDB. On Start, saved tools are
 * recreated first. Then every completed find event whose tool is still missing from the bar is
 * queued again in ToolFoundQueue, so its popup shows and the tool flies in. Holders are created
 * here and given this inventory before their tool is set, because ToolHolder saves the list
 * through it. A single instance is found lazily and forgotten when destroyed.
 */
using GameLogic;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Inventory : MonoBehaviour
{
    static Inventory _instance;

    [SerializeField]
    ToolHolder holderPrefab;

    [SerializeField]
    private ChildrenOrganizer organizer;

    [SerializeField]
    private ToolFoundWindow toolFoundWindowPrefab;

    [SerializeField]
    ToolManager _toolManager;

    [SerializeField]
    private string saveToolsKey = "INVENTORY.TOOLS";

    [SerializeField]
    private string savePositionKey = "INVENTORY.SHIFT";

    public event EventHandler ToolDragStateChanged;

    public static Inventory Instance
    {
        // Found with FindObjectOfType on first access; null if no Inventory exists in the scene.
        get { return _instance ?? (_instance = FindObjectOfType<Inventory>()); }
    }

    public ChildrenOrganizer Organizer
    {
        get { return organizer; }
    }

    public ToolFoundWindow ToolFoundWindowPrefab
    {
        get { return toolFoundWindowPrefab; }
    }

    public ToolManager ToolManager
    {
        get { return _toolManager; }
    }

    public float LastChangeTime { get; private set; }

    protected Inventory()
    {
    }

    public virtual void OnToolDragStateChanged()
    {
        if (ToolDragStateChanged != null)
        {
            ToolDragStateChanged(this, EventArgs.Empty);
        }
    }

    void Start()
    {
        RestoreTools();
        AddLostTools();
    }

    /// <summary>
    /// Tools are added before the offset is applied, so SetChildrenPositions lays out the full
    /// restored row.
    /// </summary>
    private void RestoreTools()
    {
        foreach (string toolName in PlayerDB.Data.GetArrayValue(saveToolsKey, null))
        {
            AddTool(ToolManager.CreateTool(toolName));
        }
        organizer.ItemsOffset = PlayerDB.Data.GetValue<int>(savePositionKey, 0);
        organizer.SetChildrenPositions();
        LastChangeTime = Time.time;
    }

    private void AddLostTools()
    {
        var toolNames = GetToolNames();
        // Only completed events that have uncompleted targets or no targets at all are considered;
        // a tool already in the bar is skipped.
        var completedToolFindEvents = EventManager.Instance.FindEvents<ToolFindEvent>(
            ev => ev.IsCompleted && (ev.HasUncompletedTargets() || !ev.HasTargets())
        );
        foreach (var toolFindEvent in completedToolFindEvents)
        {
            if (!toolNames.Contains(toolFindEvent.ToolName))
            {
                AddToToolFoundQueue(toolFindEvent);
            }
        }
    }

    public ToolFoundQueue ToolFoundQueue
    {
        get
        {
            return gameObject.GetComponent<ToolFoundQueue>();
        }
    }

    public void AddToToolFoundQueue(GameLogic.Event toolFindEvent, EventHandler DialogClosed = null)
    {
        gameObject.GetComponent<ToolFoundQueue>().Add((ToolFindEvent)toolFindEvent, DialogClosed);
    }

    public List<Tool> GetTools()
    {
        var tools = new List<Tool>();
        // Holders flagged IsRemoving are skipped because Destroy only takes effect at the end of
        // the frame, so a removed holder is still a child when the list is saved.
        foreach (Transform children in organizer.transform)
        {
            var holder = children.GetComponent<ToolHolder>();
            if (holder != null && !holder.IsRemoving)
            {
                tools.Add(holder.Tool);
            }
        }
        return tools;
    }

    public List<string> GetToolNames()
    {
        return GetTools().Select(t => t.Name).ToList();
    }

    public List<Tool> GetDraggingTools()
    {
        return GetTools().FindAll(t => t.IsDragging);
    }

    public void DropAllTools()
    {
        foreach (var tool in GetDraggingTools())
        {
            tool.GetComponent<DragObject>().ReturnToHome(true);
        }
    }

    /// <summary>
    /// Reached by message name; any tool being dragged is sent back home.
    /// </summary>
    void SetElementUnavailable()
    {
        DropAllTools();
    }

    public void SaveToolList()
    {
        PlayerDB.Data.SetValue(saveToolsKey, GetToolNames().ToArray());
        LastChangeTime = Time.time;
    }
    
    /// <summary>
    /// Reached by message name; persists the organizer's new scroll offset.
    /// </summary>
    void OnChildrenOrganizerItemOffsetChanged()
    {
        PlayerDB.Data.SetValue(savePositionKey, organizer.ItemsOffset);
    }

    public ToolHolder CreateHolder()
    {
        // The holder is added to the organizer and given this inventory before any tool is
        // attached, because setting ToolHolder.Tool calls Inventory.SaveToolList.
        ToolHolder holder = (ToolHolder)Instantiate(holderPrefab);
        organizer.Add(holder.gameObject.transform);
        holder.Inventory = this;
        return holder;
    }

    private int GetHolderPosition(ToolHolder holder)
    {
        for (int i = 0; i < organizer.transform.childCount; i++)
        {
            if (organizer.transform.GetChild(i) == holder.transform)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Reuses the holder for a tool with the same name, otherwise appends a new one, or returns
    /// null when createIfNotExist is false; the bar then scrolls to the holder's child index.
    /// </summary>
    public ToolHolder GetHolderForTool(Tool tool, bool createIfNotExist = true, bool scrollToWindow = true)
    {
        ToolHolder holder = FindToolHolder(tool.Name); 
        if (holder == null)
        {
            if (createIfNotExist)
                holder = CreateHolder();
            else
                return null;
        }
        if (scrollToWindow)
        {
            organizer.ScrollToWindow(GetHolderPosition(holder));
        }
        return holder;
    }

    public void AddFlyingTool(Tool tool)
    {
        // Moves the tool out of the bar to the inventory's parent and slides the panel into view.
        tool.transform.SetParent(transform.parent);
        SlideUp();
    }

    public List<Tool> GetFlyingTools()
    {
        return GetTools().FindAll(t => t.IsFlyingToInventory);
    }

    public void SlideUp()
    {
        // Sent to the other components on this GameObject.
        SendMessage("SetElementAvailable", false);
    }

    public bool IsMoving {
        get {
            return GetComponent<PanelElementMover>().IsMoving;
        }
    }

    public Tool AddTool(string toolName)
    {
        Tool tool = ToolManager.CreateTool(toolName);
        AddTool(tool);
        return tool;
    }

    public void AddTool(Tool tool)
    {
        tool.AttachToHolder(CreateHolder());
    }

    /// <summary>
    /// Forcibly adds a tool to the inventory, even if it is not yet found.
    /// </summary>
    /// <param name="toolName">name of a tool to add. Correct values come from existing instances of ToolFindEvent.</param>
    /// <returns>the added tool or null if inventory was not created</returns>
    public static Tool DebugAddTool(string toolName)
    {
        // Pending find events are completed even when no inventory exists; only the bar update and
        // the counter refresh need an instance.
        Tool result = null;
        if (Instance != null)
        {
            result = Instance.FindTool(toolName) ?? Instance.AddTool(toolName);
        }
        foreach (GameLogic.Event toolFindEvent in EventManager.Instance.FindEvents<ToolFindEvent>(x => x.ToolName == toolName && !x.IsCompleted))
        {
            toolFindEvent.Complete(true);
        }
        // Closes any popup for the same tool so it cannot fly in a second time.
        ToolFoundWindow.DestroyImmediately(toolName);
        if (Instance != null)
        {
            foreach (var cc in Instance.GetComponentsInChildren<CollectionCounter>())
            {
                cc.OnToolPartAddedToHolder();
            }
        }
        Debug.LogWarningFormat("DebugAddTool: tool {0} added.", toolName);
        return result;
    }

    public void DestroyTool(string toolName)
    {
        ToolHolder holder = FindToolHolder(toolName);
        // Unity's bool check is false for destroyed objects as well as null, so a holder already
        // being torn down is ignored.
        if (holder && holder.Tool)
        {
            holder.Tool.Destroy();
            holder.Remove();
        }
    }

    public ToolHolder FindToolHolder(string name)
    {
        foreach (Transform children in organizer.transform)
        {
            var holder = children.GetComponent<ToolHolder>();
            if (holder != null && holder.Tool.Name == name)
            {
                return holder;
            }
        }
        return null;
    }

    /// <summary>
    /// Unlike FindToolHolder, a holder marked for removal counts as absent here.
    /// </summary>
    public Tool FindTool(string name)
    {
        ToolHolder holder = FindToolHolder(name);
        return holder && !holder.IsRemoving ? holder.Tool : null;
    }

    public bool HasTool(string name)
    {
        return FindTool(name) != null;
    }

    void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }
}
