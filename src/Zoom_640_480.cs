/*
 * Zooms of this class default to position (0, 0.3).
 */
using UnityEngine;

public class Zoom_640_480 : Zoom
{
    public override Vector2 DefaultPosition
    {
        get { return new Vector2(0, 0.3f); }
    }
}
