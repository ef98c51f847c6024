/*
 * Zooms of this class default to the origin, like the base class.
 */
using UnityEngine;

public class Zoom_Tool : Zoom
{
    public override Vector2 DefaultPosition
    {
        get { return new Vector2(0, 0); }
    }
}
