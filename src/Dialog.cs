/*
 * Base class for dialogs: Close destroys the dialog's GameObject and raises Closed. Unity defers
 * the destruction to the end of the frame, so Closed handlers still find the dialog intact.
 */
using System;
using UnityEngine;

public class Dialog : MonoBehaviour
{
    public void Close()
    {
        UnityEngine.Object.Destroy(gameObject);
        OnClosed();
    }

    public event EventHandler Closed;

    protected virtual void OnClosed()
    {
        if (Closed != null) Closed(this, EventArgs.Empty);
    }
}
