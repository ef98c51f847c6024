/*
 * For a renderer of any other kind on the same object: only visibility is applied, as the
 * renderer being enabled, since colour and opacity depend on the kind of renderer.
 */
using UnityEngine;

public class BranchUndefinedRendererController : BranchNodeController
{
    Renderer _renderer;

    Renderer GetRenderer()
    {
        if (_renderer == null)
        {
            _renderer = GetComponent<Renderer>();
        }
        return _renderer;
    }

    public override void SetParams(Color color, float opacity, bool isVisible)
    {
        GetRenderer().enabled = isVisible;
    }

    public override bool ExtractIsVisible()
    {
        return GetRenderer().enabled;
    }
}
