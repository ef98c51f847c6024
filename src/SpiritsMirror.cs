/*
 * Scene singleton holding the spirits mirror's state: whether it has been found, whether the scene
 * allows dragging it, and whether it is being dragged. It coordinates two views, a panel icon and
 * a draggable object. Take hides the icon and starts the drag; SetToPanel shows the icon again and
 * hides the dragger. Take, Drop and SetToPanel each raise StateChanged so listeners can react.
 */
using System;
using UnityEngine;

public class SpiritsMirror : MonoBehaviour
{
    private static SpiritsMirror _instance;

    [SerializeField]
    private SpiritsMirrorDragger dragger;

    [SerializeField]
    private SpiritsMirrorInPanel mirrorInPanel;

    [SerializeField]
    private GameObject digitalCounterInPanel;

    private bool _isReadyForDragging;
    private bool _isFound;

    private SpiritsMirror() { }

    public event EventHandler StateChanged;

    public static SpiritsMirror Instance
    {
        get
        {
            if (_instance != null)
                return _instance;
            _instance = FindObjectOfType<SpiritsMirror>();
            return _instance;
        }
    }

    public SpiritsMirrorDragger Dragger
    {
        get
        {
            return dragger;
        }
    }

    public bool IsReadyForDragging
    {
        get
        {
            return _isReadyForDragging;
        }

        set
        {
            _isReadyForDragging = value;
            digitalCounterInPanel.SetActive(_isReadyForDragging);
            // Leaving the ready state empties the event ID lists given to both the dragger and the
            // panel counters.
            if (!_isReadyForDragging)
                SetEventIDList(new string[0]);
        }
    }

    public bool IsDragging { get; private set; }

    public bool IsFound
    {
        get
        {
            return _isFound;
        }
        set
        {
            _isFound = value;
            mirrorInPanel.IsActive = _isFound;
        }
    }

    public bool CanBeTaken()
    {
        // Also false while a fade is active, so the mirror cannot be picked up during one.
        return IsFound && IsReadyForDragging && !IsDragging && !Fade.Instance.IsActive;
    }

    private void Awake()
    {
        // IsReadyForDragging is set last; its setter also hides the digital counter and clears
        // both event ID lists.
        IsFound = false;
        dragger.IsActive = false;
        IsReadyForDragging = false;
    }

    public void SetEventIDList(string[] eventIDList)
    {
        dragger.SetEventIDList(eventIDList);
        mirrorInPanel.SetEventIDList(eventIDList);
    }

    public void Take(HitInfo hitInfo)
    {
        // Unlike CanBeTaken, this guard checks neither IsDragging nor the fade.
        if (!IsFound || !IsReadyForDragging)
        {
            return;
        }

        mirrorInPanel.IsActive = false;
        dragger.Take(hitInfo);
        IsDragging = true;
        OnStateChanged();
    }

    public void Drop()
    {
        dragger.Drop();
        IsDragging = false;
        OnStateChanged();
    }

    public void SetToPanel()
    {
        IsDragging = false;
        mirrorInPanel.IsActive = true;
        dragger.IsActive = false;
        OnStateChanged();
    }

    private void OnStateChanged()
    {
        if (StateChanged != null)
            StateChanged(this, EventArgs.Empty);
    }
}
