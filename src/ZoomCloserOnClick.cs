/*
 * Closes the enclosing zoom when this object is clicked.
 */
using UnityEngine;

public class ZoomCloserOnClick : MonoBehaviour
{
    private void OnClickBegin()
    {
        Close();
    }

    private void Close()
    {
        Zoom zoom = GetComponent<Zoom>();
        if (zoom == null) zoom = GetComponentInParent<Zoom>();
        zoom.Close();
    }
}
