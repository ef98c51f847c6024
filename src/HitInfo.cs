using System;
using UnityEngine;

/// <summary>
/// Raycast hit info wrapper
/// </summary>
public class HitInfo : IComparable<HitInfo>
{
    private Vector2 point;
    private Collider2D collider;
    private SpriteRenderer renderer;
    private int sortingLayerOrder;
    private int sortingOrder;

    #region Constructors

    public HitInfo()
    {
    }

    public HitInfo(RaycastHit2D hit)
    {
        this.RaycastHit2D = hit;
        this.collider = hit.collider;
        this.point = hit.point;
        this.GameObject = this.collider.gameObject;

        this.renderer = this.GameObject.GetComponent<SpriteRenderer>();
        if (this.renderer != null)
        {
            this.sortingLayerOrder = InputDispatcher.sortingLayerOrdersDict[this.renderer.sortingLayerName];
            this.sortingOrder = this.renderer.sortingOrder;
        }

    }
    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the pointer.
    /// </summary>
    /// <value>Input pointer.</value>
    public IPointer Pointer { get; set; }

    /// <summary>
    /// Gets or sets the raycast hit to the object.
    /// </summary>
    /// <value>Hit info.</value>
    public RaycastHit2D RaycastHit2D { get; set; }

    /// <summary>
    /// Gets or sets the game object.
    /// </summary>
    /// <value>Game object.</value>
    public GameObject GameObject { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether is propagation stopped.
    /// </summary>
    /// <value>True - stopped, false - no.</value>
    public bool IsPropagationStopped { get; set; }
    #endregion

    /// <summary>
    /// Determines whether this instance has renderer.
    /// </summary>
    /// <returns>True - has, otherwise - false.</returns>
    public bool HasRenderer()
    {
        return this.renderer != null;
    }

    /// <summary>
    /// Determines whether this instance is texture point opaque.
    /// </summary>
    /// <returns>True - opaque, otherwise - false.</returns>
    public bool IsTexturePointOpaque()
    {
        Vector2 localPosition = this.collider.transform.InverseTransformPoint(this.point);
        Sprite sprite = this.renderer.sprite;
        if (!sprite)
        {
            return true;
        }

        Rect spriteRect = sprite.rect;
        Vector2 scaledLocalPixelCoordinates = localPosition * sprite.pixelsPerUnit + spriteRect.position + sprite.pivot;

        int x = (int)scaledLocalPixelCoordinates.x;
        int y = (int)scaledLocalPixelCoordinates.y;

        bool isOpaque = false;
        try
        {
            var color = sprite.texture.GetPixel(x, y);
            isOpaque = color.a > 0 && this.renderer.enabled && spriteRect.Contains(scaledLocalPixelCoordinates);
        }
        catch (UnityException)
        {
            // Texture is not readenable - exception "Texture *** is not readable" is trying to arise.
            return true;
        }

        return isOpaque;
    }

    #region IComparable<HitInfo> implementation

    public int CompareTo(HitInfo other)
    {
        var layerOrderOffset = -this.sortingLayerOrder.CompareTo(other.sortingLayerOrder);
        if (layerOrderOffset != 0)
        {
            return layerOrderOffset;
        }

        return -this.sortingOrder.CompareTo(other.sortingOrder);
    }
    #endregion
}
