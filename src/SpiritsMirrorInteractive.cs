/*
 * Scene-side hook for the spirits mirror. While active it makes the mirror ready for dragging with
 * this object's event IDs, and deactivating it drops any drag in progress. It also listens to
 * StateChanged and keeps a held-mirror prefab instance under this object only while the mirror is
 * being dragged.
 */
using UnityEngine;

public class SpiritsMirrorInteractive : MonoBehaviour
{
    [SerializeField]
    private GameObject mirrorInHandPrefab;

    [SerializeField]
    public string[] eventId;

    public GameObject InstantiatedPrefab
    {
        get;set;
    }

    private bool _isActive;

    public bool IsActive
    {
        get
        {
            return _isActive;
        }

        set
        {
            _isActive = value;
            // With no SpiritsMirror present, the flag is still stored but no mirror calls are
            // made.
            if (SpiritsMirror.Instance == null)
                return;

            SpiritsMirror.Instance.SetEventIDList(eventId);
            
            SpiritsMirror.Instance.IsReadyForDragging = _isActive;

            // Drop runs only after the ready flag is cleared, so a drag cannot outlive its scene
            // hook being switched off.
            if (!SpiritsMirror.Instance.IsReadyForDragging && SpiritsMirror.Instance.IsDragging)
            {
                SpiritsMirror.Instance.Drop();
            }
        }
    }

    private void Awake()
    {
        IsActive = false;
    }

    private void Start()
    {
        SpiritsMirror.Instance.StateChanged += OnSpiritsMirrorStateChanged;
        // Runs the handler once at start to match the held prefab to any drag already in progress.
        OnSpiritsMirrorStateChanged(null, null);
    }

    private void OnDestroy()
    {
         if (SpiritsMirror.Instance != null)
        {
            SpiritsMirror.Instance.StateChanged -= OnSpiritsMirrorStateChanged;
        }

        // Deactivating on destroy clears the ready state and drops any drag still in progress.
        IsActive = false;
    }

    private void OnSpiritsMirrorStateChanged(object sender, System.EventArgs e)
    {
        if (SpiritsMirror.Instance.IsDragging && InstantiatedPrefab == null)
        {
            InstantiatedPrefab = Instantiate(mirrorInHandPrefab, Vector3.zero, Quaternion.identity) as GameObject;
            InstantiatedPrefab.transform.SetParent(transform, false);
        }

        if (!SpiritsMirror.Instance.IsDragging && InstantiatedPrefab != null)
        {
            Destroy(InstantiatedPrefab);
            InstantiatedPrefab = null;
        }
    }
}
