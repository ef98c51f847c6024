/*
 * Puts branch parameters on a SpriteRenderer on the same object: the colour with its alpha times
 * the opacity, and visibility as the renderer being enabled. Reads them back the same way.
 */
using UnityEngine;

public class BranchSpriteController : BranchNodeController
{
    SpriteRenderer _spriteRenderer;

    SpriteRenderer GetSpriteRenderer()
    {
        if (_spriteRenderer == null)
        {
            _spriteRenderer = GetComponent<SpriteRenderer>();
        }
        return _spriteRenderer;
    }

    public override void SetParams(Color color, float opacity, bool isVisible)
    {
        GetSpriteRenderer().color = new Color(color.r, color.g, color.b, color.a * opacity);
        GetSpriteRenderer().enabled = isVisible;
    }

    public override Color ExtractColor()
    {
        var color = GetSpriteRenderer().color;
        return new Color(color.r, color.g, color.b, 1);
    }

    public override float ExtractOpacity()
    {
        return GetSpriteRenderer().color.a;
    }

    public override bool ExtractIsVisible()
    {
        return GetSpriteRenderer().enabled;
    }
}
