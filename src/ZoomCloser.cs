/*
 * Closes the enclosing zoom when ChangeToCompletedState is called, either immediately or after the
 * serialized delay.
 */
using System.Collections;
using UnityEngine;

public class ZoomCloser : MonoBehaviour
{
    [SerializeField]
    private float delay;

    public void ChangeToCompletedState()
    {
        if (delay == 0f)
        {
            Close();
        }
        else
        {
            StartCoroutine(ClosingCoroutine());
        }
    }

    private IEnumerator ClosingCoroutine()
    {
        yield return new WaitForSeconds(delay);
        Close();
    }

    /// <summary>
    /// Uses the Zoom on this object if there is one, otherwise the nearest one above it.
    /// </summary>
    private void Close()
    {
        Zoom zoom = GetComponent<Zoom>();
        if (zoom == null)
        {
            zoom = GetComponentInParent<Zoom>();
        }
        zoom.Close();
    }
}
