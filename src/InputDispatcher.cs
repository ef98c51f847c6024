/*
 * Turns pointer positions into focus and click messages for scene objects, once per frame. Update
 * asks the connected mouse and every added pointer for a hit. FindHitInfo raycasts into 2D
 * colliders, keeps hits with a SpriteRenderer, sorts them topmost first and takes the first one
 * with an opaque pixel and a respondable object chain. ProcessHitsInfo compares this frame's hit
 * objects with last frame's to send focus-out and focus-in, then lets each hit's pointer send its
 * button messages. PropagateEvent sends each message from the root down to the target, and a
 * receiver can stop it.
 */
using System;
using System.Collections.Generic;
using ObjectsExtensionMethods;
using UnityEngine;

public class InputDispatcher : MonoBehaviour
{
    private static InputDispatcher _instance;
    
    /// <summary>
    /// One hit per active pointer that hit something, rebuilt every Update.
    /// </summary>
    private List<HitInfo> hitInfos = new List<HitInfo>(20);
    /// <summary>
    /// This list and the next are swapped at the end of ProcessHitsInfo, so two lists are reused
    /// each frame instead of allocating new ones.
    /// </summary>
    private List<GameObject> lastPointedObjects = new List<GameObject>(20);
    private List<GameObject> tmpLastPointedObjects = new List<GameObject>(20);
    /// <summary>
    /// Raycast buffer; hits beyond 200 are dropped by GetRayIntersectionNonAlloc.
    /// </summary>
    private RaycastHit2D[] hits = new RaycastHit2D[200];
    
    private List<HitInfo> hitCandidates = new List<HitInfo>(200);
    private List<GameObject> objectsForEventDispatch = new List<GameObject>(200);
    
    private List<IPointer> additionalPointers = new List<IPointer>();

    /// <summary>
    /// Ranks for sorting layers, used by HitInfo and CompareRenderers; higher ranks win hit tests.
    /// Every sorting layer used by a hit renderer must be a key, or the dictionary indexer throws
    /// KeyNotFoundException.
    /// </summary>
    public static Dictionary<string, int> sortingLayerOrdersDict = new Dictionary<string, int>
    {
        { "Default", 0 },
        { "Zooms", 10 },
        { "PlayfieldModals", 20 },
        { "ZoomTools", 30 },
        { "Panel", 40 },
        { "GameModals", 50 },
        { "DragObjects", 60 },
        { "Cursor", 70 },
    };

    private InputDispatcher()
    {
    }

    #region Unity lifecycle

    /// <summary>
    /// The mouse is processed first and its result kept as LastHitInfo. It is null when the mouse
    /// is inactive or hits nothing.
    /// </summary>
    private void Update()
    {
        this.HasPressedPointers = false;
        this.hitInfos.Clear();

        this.LastHitInfo = this.ProcessPointer(MousePointer.ConnectedMouse);

        foreach (var pointer in this.additionalPointers)
        {
            this.ProcessPointer(pointer);
        }

        this.ProcessHitsInfo(this.hitInfos);
    }

    #endregion


    private HitInfo ProcessPointer(IPointer pointer)
    {
        // An inactive pointer adds neither pressed state nor a hit.
        if (!pointer.IsActive)
        {
            return null;
        }

        if (pointer.IsPressed)
        {
            this.HasPressedPointers = true;
        }

        var hitInfo = pointer.FindHitInfo();
        if (hitInfo != null)
        {
            this.hitInfos.Add(hitInfo);
        }

        return hitInfo;
    }

    private void ProcessHitsInfo(List<HitInfo> hitsInfo)
    {
        // Objects pointed at last frame that no current hit contains get focus-out; the rest carry
        // over. Current hit objects not yet listed then get focus-in, so an object hit by two
        // pointers gets it once. Example: last {A,B}, hits {B,C} gives FocusOut to A, FocusIn to
        // C, and {B,C} for next frame.
        this.tmpLastPointedObjects.Clear();
        foreach (var lastPointedObject in this.lastPointedObjects)
        {
            if (!hitsInfo.Exists(hi => hi.GameObject == lastPointedObject))
            {
                this.PropagateEvent(lastPointedObject, null, "OnDescendantFocusOut", "OnFocusOut");
            }
            else
            {
                this.tmpLastPointedObjects.Add(lastPointedObject);
            }
        }

        foreach (var hitInfo in hitsInfo)
        {
            if (!this.tmpLastPointedObjects.Exists(go => go == hitInfo.GameObject))
            {
                this.tmpLastPointedObjects.Add(hitInfo.GameObject); 
                this.PropagateEvent(hitInfo.GameObject, hitInfo, "OnDescendantFocusIn", "OnFocusIn");
            }
        }

        var tmpList = this.lastPointedObjects;
        this.lastPointedObjects = this.tmpLastPointedObjects;
        this.tmpLastPointedObjects = tmpList;

        // Button messages go out after the focus changes, so a receiver gets focus-in before
        // click-begin in the same frame.
        foreach (var hitInfo in hitsInfo)
        {
            hitInfo.Pointer.DispatchDeviceControlsEvents(hitInfo);
        }

    }

    /// <summary>
    /// Collects ancestors from the parent up to the root, then sends treeMessage from the root
    /// downward. The first receiver that sets IsPropagationStopped ends the walk and also
    /// suppresses simpleMessage on the target. Example: target C under B under root A gives A, then
    /// B, then C's simple message. A null hitInfo becomes an empty one so receivers always get an
    /// argument.
    /// </summary>
    public void PropagateEvent(GameObject gameObject, HitInfo hitInfo, string treeMessage, string simpleMessage)
    {
        if (gameObject == null)
        {
            return;
        }

        var currentGameObject = gameObject;
        objectsForEventDispatch.Clear();
        while (currentGameObject.transform.parent)
        {
            currentGameObject = currentGameObject.transform.parent.gameObject;
            objectsForEventDispatch.Add(currentGameObject);
        }

        if (hitInfo == null)
        {
            hitInfo = new HitInfo();
        }

        // Cleared first because the same HitInfo is reused by several events, for example focus-in
        // and then click-begin.
        hitInfo.IsPropagationStopped = false;
        for (int i = objectsForEventDispatch.Count - 1; i >= 0; i--)
        {
            objectsForEventDispatch[i].SendMessage(treeMessage, hitInfo, SendMessageOptions.DontRequireReceiver);
            if (hitInfo.IsPropagationStopped)
            {
                break;
            }
        }

        if (!hitInfo.IsPropagationStopped)
        {
            gameObject.SendMessage(simpleMessage, hitInfo, SendMessageOptions.DontRequireReceiver);
        }
    }

    public HitInfo FindHitInfo(Vector3 screenPosition)
    {
        if (Camera.main == null)
        {
            return null;
        }

        // in case we draw but not using this GameObject - hotControl will be non zero
        if (GUIUtility.hotControl != 0)
        {
            // A nonzero hotControl means an IMGUI control owns the mouse, so the scene gets no
            // hit.
            return null;
        }

        int t = Physics2D.GetRayIntersectionNonAlloc(Camera.main.ScreenPointToRay(screenPosition), hits);
        if (t == 0)
        {
            return null;
        }
       
        hitCandidates.Clear();
        
        for (int i = 0; i < t; i++)
        {
            HitInfo tmpHitInfo = new HitInfo(hits[i]);
            if (tmpHitInfo.HasRenderer())
            {
                hitCandidates.Add(tmpHitInfo);
            }
        }
        
        // HitInfo sorts by layer rank and then sortingOrder, both descending, so the topmost
        // sprite comes first. Transparent pixels and blocked objects are skipped, so the pointer
        // reaches what lies beneath.
        hitCandidates.Sort();
        return hitCandidates.Find(c => c.IsTexturePointOpaque() && c.GameObject.IsGlobalRespondable());
    }

    /// <summary>
    /// Ascending order, the opposite of HitInfo's sort: negative when a ranks below b.
    /// </summary>
    public int CompareRenderers(Renderer a, Renderer b)
    {
        var orderOffset = sortingLayerOrdersDict[a.sortingLayerName].CompareTo(sortingLayerOrdersDict[b.sortingLayerName]);
        if (orderOffset != 0)
        {
            return orderOffset;
        }
        
        return a.sortingOrder.CompareTo(b.sortingOrder);
    }

    public static InputDispatcher Instance
    {
        get
        {
            // Found in the scene on first use and cached from then on.
            if (_instance == null)
            {
                _instance = FindObjectOfType<InputDispatcher>();
            }
            return _instance;
        }
    }

    public HitInfo LastHitInfo
    {
        get;
        private set;
    }

    public bool HasPressedPointers
    {
        get;
        private set;
    }

    public void AddPointer(IPointer pointer)
    {
        this.additionalPointers.Add(pointer);
    }

    public void RemovePointer(IPointer pointer)
    {
        // Marked inactive before removal, so any code still holding the pointer gets no further
        // hits from ProcessPointer.
        pointer.IsActive = false;
        this.additionalPointers.Remove(pointer);
    }
}
