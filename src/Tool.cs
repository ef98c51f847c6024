/*
 * An inventory item: a DragObject that is shown in a ToolFoundWindow when found, flies from there
 * to its ToolHolder in the bar, and from the bar is taken and clicked on a scene object, which gets
 * ClickWithTool if it is an IToolClickTarget. It cannot be taken while in the window or flying.
 * Subclasses switch its window and inventory looks. Sends OnToolTake and OnToolReturnToHome to its
 * object and tells the Inventory each time it is taken or dropped.
 */
using System.Collections;
using UnityEngine;
using ObjectsExtensionMethods;

public class Tool : DragObject
{
    [SerializeField]
    private string wndTitleFormatString = "{0}_TOOL";

    [SerializeField]
    private float flyTime = 0.5f;

    string invSortingLayerName;

    public string Name { get; set; }

    public string Part { get; set; }

    public ToolHolder Holder { get; private set; }

    public bool IsFlyingToInventory { get; private set; }

    /// <summary>
    /// Resting in its holder: not in the window, not flying, not carried or returning.
    /// </summary>
    public bool IsInInventory
    {
        get { return Holder != null && IsReady; }
    }

    /// <summary>
    /// The found window's title, looked up by the upper-case tool name.
    /// </summary>
    public string WndTitle
    {
        get { return GameStrings.Instance.GetString(string.Format(wndTitleFormatString, Name.ToUpper())); }
    }

    void Awake()
    {
        Renderer renderer = GetComponentInChildren<Renderer>(true);
        invSortingLayerName = renderer != null ? renderer.sortingLayerName : null;
    }

    protected virtual void SetWndView()
    {
    }

    protected virtual void SetInvView()
    {
    }

    public void AttachToToolFoundWindow(ToolFoundWindow window)
    {
        enabled = false;
        window.Tool = this;
    }

    /// <summary>
    /// Takes the place of the sprite, on its sorting layer, with the window look.
    /// </summary>
    public void AttachToSprite(SpriteRenderer sprite)
    {
        transform.SetParent(sprite.transform, false);
        transform.localPosition = Vector3.zero;
        gameObject.SetChildrenSortingLayerName(sprite.sortingLayerName);
        SetWndView();
    }

    public void FlyToInventory()
    {
        Inventory inventory = Inventory.Instance;
        ToolHolder holder = inventory.GetHolderForTool(this);
        // A new holder gets this tool at once, so the bar and the save count it while it flies.
        if (holder.Tool == null)
        {
            holder.Tool = this;
        }
        IsFlyingToInventory = true;
        inventory.AddFlyingTool(this);
        StartCoroutine(FlyTo(holder));
    }

    IEnumerator FlyTo(ToolHolder holder)
    {
        Vector3 startPosition = transform.position;
        for (float time = 0; time < flyTime; time += Time.deltaTime)
        {
            transform.position = startPosition + (holder.transform.position - startPosition) * (time / flyTime);
            yield return null;
        }
        AttachToHolder(holder);
    }

    /// <summary>
    /// A holder that already keeps another tool of the same name only counts the new part; this
    /// copy is destroyed.
    /// </summary>
    public void AttachToHolder(ToolHolder holder)
    {
        IsFlyingToInventory = false;
        if (holder.Tool != null && holder.Tool != this)
        {
            Destroy();
            foreach (var counter in holder.GetComponentsInChildren<CollectionCounter>())
            {
                counter.OnToolPartAddedToHolder();
            }
            return;
        }
        Holder = holder;
        transform.SetParent(holder.transform, false);
        transform.localPosition = Vector3.zero;
        gameObject.SetChildrenSortingLayerName(invSortingLayerName);
        SetInvView();
        enabled = true;
        holder.Tool = this;
        holder.OnToolAttached();
    }

    public void Destroy()
    {
        Destroy(gameObject);
    }

    protected override void DropOn(GameObject target)
    {
        base.DropOn(target);
        IToolClickTarget clickTarget = target.GetComponent<IToolClickTarget>();
        if (clickTarget != null)
        {
            clickTarget.ClickWithTool(this);
        }
    }

    protected override void OnDragStateChanged()
    {
        if (IsTaking)
        {
            SendMessage("OnToolTake", SendMessageOptions.DontRequireReceiver);
        }
        else if (IsReady)
        {
            SendMessage("OnToolReturnToHome", SendMessageOptions.DontRequireReceiver);
        }
        Inventory.Instance.OnToolDragStateChanged();
    }
}
