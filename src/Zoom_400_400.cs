/*
 * Zooms of this class default to position (0, 0.65).
 */
using UnityEngine;

public class Zoom_400_400 : Zoom
{
    public override Vector2 DefaultPosition
    {
        get { return new Vector2(0, 0.65f); }
    }
}
