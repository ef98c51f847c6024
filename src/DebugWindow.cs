/*
 * Base for toggleable IMGUI debug windows: Update flips visibility on the configured key, OnGUI
 * draws the window only while it is visible, and subclasses override WindowFunction to draw their
 * content.
 */
using UnityEngine;

public class DebugWindow : MonoBehaviour
{
    [SerializeField]
    protected bool isVisible;

    [SerializeField]
    protected Rect windowRect;

    [SerializeField]
    protected KeyCode openCloseKeyCode;

    [SerializeField]
    protected int windowId;

    [SerializeField]
    private string windowHeader;

    private void OnGUI()
    {
        if (this.isVisible)
        {
            // GUI.Window returns the rect after any dragging; storing it keeps the new position on
            // later frames.
            this.windowRect = GUI.Window(this.windowId, this.windowRect,
                    this.WindowFunction, this.windowHeader);
        }
    }

    protected virtual void WindowFunction(int windowID)
    {
        // A full-screen drag rect makes any part of the window a drag handle.
        GUI.DragWindow(new Rect(0, 0, Screen.width, Screen.height));
    }

    protected virtual void Update()
    {
        if (Input.GetKeyDown(this.openCloseKeyCode))
        {
            this.isVisible = !this.isVisible;
        }
    }
}
