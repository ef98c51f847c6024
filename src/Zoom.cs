/*
 * Base component for a zoom overlay, which is a modal view stacked over the scene. On Awake it
 * creates an optional frame, moves its renderers to the zoom sorting layer and hides the one other
 * visible zoom, remembering it as zoomBelow. Opening and closing are broadcast in two steps. A
 * listener such as ZoomAnimation sets HasActionDelay during OnZoomOpening or OnZoomClosing and
 * sends the second message itself later. The OnZoomClosed message destroys the zoom, and OnDestroy
 * makes zoomBelow visible again.
 */
using System.Collections;
using GameLogic;
using UnityEngine;

public class Zoom : MonoBehaviour
{
    [SerializeField]
    private ZoomFrame zoomFramePrefab;
    private ZoomFrame zoomFrame;

    [SerializeField]
    private int addSortingOrder;

    [SerializeField]
    private string zoomSortingLayerName = "Zooms";

    [SerializeField]
    private GameObject rootZoomObject;

    [SerializeField]
    private bool closeOnNewZoom;

    public GameObject RootZoomObject
    {
        get { return rootZoomObject; }
    }

    public ZoomZone ZoomZone { get; set; }

    public string ContainerID { get; set; }

    private bool _isVisible = true;
    public bool HasActionDelay { get; set; }

    public bool IsVisible
    {
        get { return _isVisible; }
        // Toggles rendering, input response and the frame's ModalWindow together, so a hidden zoom
        // cannot block clicks.
        set
        {
            _isVisible = value;
            this.SetVisible(_isVisible);
            this.SetRespondable(_isVisible);
            if (zoomFrame != null)
            {
                zoomFrame.GetComponent<ModalWindow>().enabled = _isVisible;
            }
        }
    }

    private Zoom zoomBelow;

    protected virtual void Awake()
    {
        if (zoomFramePrefab != null)
        {
            CreateFrame();
        }

        RebaseRenderers();
        HideVisibleZoomBelow();
    }

    private void HideVisibleZoomBelow()
    {
        var visibleZooms = System.Array.FindAll(FindObjectsOfType<Zoom>(), z => z != this && z.IsVisible);
        // Only the case with exactly one other visible zoom is handled; with none there is nothing
        // to hide, and more than one is only logged.
        if (visibleZooms.Length == 1)
        {
            zoomBelow = visibleZooms[0];
            zoomBelow.OnNewZoomCreated(this);
        }
        else if (visibleZooms.Length > 1)
        {
            Debug.LogFormat(gameObject, "Too many open zooms");
        }
    }

    public void OnNewZoomCreated(Zoom newZoom)
    {
        if (closeOnNewZoom)
        {
            // Passes this zoom's own zoomBelow to the new zoom, so closing the new zoom reveals
            // the zoom underneath this one.
            ReplaceWith(newZoom);
        }
        else
        {
            IsVisible = false;
        }
    }

    protected virtual void Start()
    {
        // Reset before the broadcast, because a listener can set it to true during OnZoomOpening.
        HasActionDelay = false;
        BroadcastMessage("OnZoomOpening", this, SendMessageOptions.DontRequireReceiver);
        if (!HasActionDelay)
        {
            BroadcastMessage("OnZoomOpened", this, SendMessageOptions.DontRequireReceiver);
        }
    }

    protected virtual void CreateFrame()
    {
        zoomFrame = Instantiate(zoomFramePrefab, transform.position, Quaternion.identity) as ZoomFrame;
        zoomFrame.transform.parent = transform;
    }

    protected virtual void RebaseRenderers()
    {
        // An empty name leaves the layers unchanged; the sorting-order offset is applied in every
        // case.
        if (zoomSortingLayerName != string.Empty)
        {
            gameObject.SetChildrenSortingLayerName(zoomSortingLayerName);
        }

        gameObject.AddToChildrenSortingOrder(addSortingOrder);
    }

    public virtual void PlaceAtDefaultPosition()
    {
        transform.position = DefaultPosition;
    }

    public virtual Vector2 DefaultPosition
    {
        get { return new Vector2(0, 0); }
    }

    public virtual void StartAutoClosing()
    {
        StartCoroutine(AutoClosingCoroutine());
    }

    private IEnumerator AutoClosingCoroutine()
    {
        // Closing waits until the zoom and its parents respond to input, so it does not start
        // while input is blocked.
        while (!this.IsGlobalRespondable())
        {
            yield return null;
        }

        Close();
    }

    public void Close()
    {
        HasActionDelay = false;
        BroadcastMessage("OnZoomClosing", this, SendMessageOptions.DontRequireReceiver);
        if (!HasActionDelay)
        {
            BroadcastMessage("OnZoomClosed", this, SendMessageOptions.DontRequireReceiver);
        }
    }

    public void ReplaceWith(Zoom zoom)
    {
        zoom.zoomBelow = zoomBelow;
        // Cleared so that this zoom's OnDestroy does not make the lower zoom visible under the new
        // one.
        zoomBelow = null;
        Close();
    }

    public void OnZoomClosed()
    {
        // Called by the OnZoomClosed broadcast, whether Close sends it or an animation sends it
        // after its delay.
        Destroy(gameObject);
    }

    private void OnDestroy()
    {
        if (ZoomZone != null)
        {
            ZoomZone.SendMessage("OnZoomDestroyed", this, SendMessageOptions.DontRequireReceiver);
        }

        if (zoomBelow != null)
        {
            zoomBelow.IsVisible = true;
        }
    }

    /// <summary>
    /// Answers a ContainerZone query by looking up the container registered under ContainerID.
    /// </summary>
    private void GetHierarchyContainer(ContainerZone.ContainerQuery query)
    {
        query.result = EventManager.Instance.Containers.GetContainer(ContainerID);
    }
}
