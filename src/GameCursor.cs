/*
 * Draws the playfield cursor each frame, either as a custom scene object that follows the mouse's
 * world position or as an OS cursor texture. Callers ask for a cursor for the current frame
 * through SetFrameCursor, and the highest priority request wins. LateUpdate shows that request, or
 * the default name if none came in, and then clears it so each request lasts one frame.
 * DisplayCursor switches the active entry, hiding the previous custom object, and uses user32
 * calls to hide the custom object while the pointer is outside the game window.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// Manages drawing a game cursor in playfield
/// </summary>
public class GameCursor : MonoBehaviour
{
    #region Structures

    /// <summary>
    /// One named cursor entry. In custom mode the custom object is shown. Otherwise osCursor and
    /// osHotSpot go to Cursor.SetCursor. GetTooltipPosition returns tooltipPosition only in custom
    /// mode.
    /// </summary>
    [Serializable]
    public class CursorType
    {
        #region Properties
        public string name;
        public GameObject custom;
        public Texture2D osCursor;
        public Vector2 osHotSpot;
        public Vector2 tooltipPosition;
        #endregion
    }
    #endregion

    /// <summary>
    /// Point and RECT match the Win32 POINT and RECT layouts and are passed by ref to user32, so
    /// field order and int types must stay as they are.
    /// </summary>
    public struct Point
    {
        public int X;
        public int Y;
    }

    public struct RECT
    {
        public int left, top, right, bottom;
    }

    #region Tweakables 

    [SerializeField] private CursorType[] cursors;
    [SerializeField] private string defaultName = "CursorDefault";

    #endregion

    #region Fields

    /// <summary>
    /// The pending request for the current frame; LateUpdate resets it to null and 0 after drawing.
    /// </summary>
    private string cursorName;
    private int cursorPriority;
    private CursorType currentCursor;
    /// <summary>
    /// True shows custom objects and hides the OS cursor; false draws OS cursor textures.
    /// </summary>
    private bool isCustom = true;

    #endregion

    protected GameCursor()
    {
    }

    #region Properties

    public bool IsCustom
    {
        get
        {
            return this.isCustom;
        }
        set
        {
            this.isCustom = value;
        }
    }

    /// <summary>
    /// Gets the current cursor name.
    /// </summary>
    /// <value>
    /// The current cursor name.
    /// </value>
    public string CurrentCursorName
    {
        get { return this.currentCursor == null ? null : this.currentCursor.name; }
    }

    #endregion

    #region Methods

    [DllImport("user32.dll")]
    private static extern bool GetCursorPos(ref Point pos);

    [DllImport("user32.dll")]
    private static extern bool GetClientRect(IntPtr hwnd, ref RECT lpRect);

    [DllImport("user32.dll")]
    private static extern int MapWindowPoints(IntPtr hWndFrom, IntPtr hWndTo, ref RECT rect, int cPoints);

    [DllImport("user32.dll")]
    private static extern IntPtr WindowFromPoint(Point point);

    /// <summary>
    /// Returns true for a zero handle, so the cursor counts as inside when no window is known.
    /// Otherwise the client rectangle is mapped to screen coordinates; two points means the two
    /// corners of the RECT. The cursor must be strictly inside and the window under it must be this
    /// one, so an overlapping window counts as outside. Example: client 0..800 mapped to screen
    /// 100..900 puts X = 100 outside.
    /// </summary>
    public bool IsCursorInsideWindow(IntPtr windowPtr)
    {
        if (windowPtr == IntPtr.Zero)
        {
            return true;
        }

        Point mouseScreenPos = new Point();
        RECT rectRes = new RECT();

        GetCursorPos(ref mouseScreenPos);
        GetClientRect(windowPtr, ref rectRes);
        MapWindowPoints(windowPtr, IntPtr.Zero, ref rectRes, 2);

        return mouseScreenPos.X > rectRes.left && mouseScreenPos.X < rectRes.right &&
               mouseScreenPos.Y > rectRes.top && mouseScreenPos.Y < rectRes.bottom &&
               WindowFromPoint(mouseScreenPos) == windowPtr;
    }

    #endregion

    #region Unity iteration methods

    /// <summary>
    /// Hides every custom object up front, so only the one DisplayCursor activates is ever visible.
    /// </summary>
    private void Start()
    {
        this.HideAllCustomSprites();
    }

    /// <summary>
    /// Runs after other components' Update, so it sees every request made this frame. Without a
    /// main camera it returns before the reset, so the pending request carries over.
    /// </summary>
    private void LateUpdate()
    {
        if (Camera.main == null)
        {
            return;
        }

        this.transform.position = MousePointer.ConnectedMouse.WorldPosition;

        if (this.cursorName != null)
        {
            this.DisplayCursor(this.cursorName);
        }
        else
        {
            this.DisplayCursor(this.defaultName);
        }

        // Resetting the priority to 0 means a request next frame needs priority 0 or more; a
        // priority of -1 is ignored.
        this.cursorName = null;
        this.cursorPriority = 0;
    }

    #endregion

    /// <summary>
    /// Finds the cursor by using its name.
    /// </summary>
    /// <param name="name">The name.</param>
    public CursorType FindCursor(string name)
    {
        // Returns null when no entry has the name.
        return Array.Find(this.cursors, c => c.name == name);
    }

    /// <summary>
    /// Looks the entry up again only when the name changes, and first deactivates the old custom
    /// object so two custom cursors are never active together.
    /// </summary>
    public void DisplayCursor(string name)
    {
        if (this.currentCursor == null)
        {
            this.currentCursor = this.FindCursor(name);
        }
        else if (this.currentCursor.name != name)
        {
            if (this.currentCursor.custom)
            {
                this.currentCursor.custom.SetActive(false);
            }

            this.currentCursor = this.FindCursor(name);
        }

        Cursor.visible = !this.isCustom && this.currentCursor.custom;
        if (this.isCustom)
        {
            // In custom mode, Game.WindowPtr decides whether the custom object is shown, frame by
            // frame.
            if (!this.IsCursorInsideWindow(Game.WindowPtr))
            {
                if (this.currentCursor != null && this.currentCursor.custom != null)
                {
                    this.currentCursor.custom.SetActive(false);
                }
            } else if (this.currentCursor != null && this.currentCursor.custom != null)
            {
                this.currentCursor.custom.SetActive(true);
            }
        }
        else
        {
            // In OS mode the custom object is hidden and the entry's texture and hotspot are
            // applied.
            if (this.currentCursor.custom != null)
            {
                this.currentCursor.custom.SetActive(false);
            }

            Cursor.SetCursor(this.currentCursor.osCursor, this.currentCursor.osHotSpot, CursorMode.Auto);
        }
    }

    public void HideAllCustomSprites()
    {
        foreach (CursorType cursor in this.cursors)
        {
            if (cursor.custom)
            {
                cursor.custom.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Sets the cursor to display at this frame only.
    /// Cursor is set no matter if Game Cursor is active at this moment or not.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="priority">The priority.</param>
    public void SetFrameCursor(string name, int priority = 0)
    {
        // The comparison uses >=, so among equal priorities the last call wins. Example:
        // ("Hand",1) then ("Wait",1) leaves Wait, and a later ("Move",0) is ignored.
        if (priority >= this.cursorPriority)
        {
            this.cursorName = name;
            this.cursorPriority = priority;
        }
    }

    /// <summary>
    /// Gives Vector2.zero for an unknown name or outside custom mode.
    /// </summary>
    public Vector2 GetTooltipPosition(string name)
    {
        CursorType cursor = this.FindCursor(name);

        if (cursor != null && this.IsCustom)
        {
            return cursor.tooltipPosition;
        }

        return Vector2.zero;
    }
}
