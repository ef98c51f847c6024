/*
 * Abstracts a pointing device: view and world positions, pressed and active state, hit lookup,
 * cursor requests, and dispatch of device control events for a hit.
 */
using UnityEngine;

public interface IPointer
{
    /// <summary>
    /// Position in view coordinates.
    /// </summary>
    /// <value>
    /// The position.
    /// </value>
    Vector2 Position
    {
        get;
    }

    /// <summary>
    /// Position in world coordinates.
    /// </summary>
    /// <value>
    /// The world position.
    /// </value>
    Vector2 WorldPosition
    {
        get;
    }

    /// <summary>
    /// Finds hit info.
    /// </summary>
    /// <returns></returns>
    HitInfo FindHitInfo();

    bool IsPressed
    {
        get;
    }

    bool IsActive
    {
        get;
        set;
    }

    /// <summary>
    /// When omitted, the priority defaults to 0.
    /// </summary>
    void SetFrameCursor(string name, int priority = 0);
    /// <summary>
    /// Takes a HitInfo such as the one FindHitInfo returns.
    /// </summary>
    void DispatchDeviceControlsEvents(HitInfo hitInfo);
}
