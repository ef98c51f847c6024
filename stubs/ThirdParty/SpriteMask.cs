// Stand-in for the third-party sprite-mask package (not served by any registry): a mask keeps its size
// and stencil id as data; nothing is rendered.
using UnityEngine;

public class SpriteMask : MonoBehaviour
{
    static int nextStencilId;

    public Vector2 size = Vector2.one;
    public int stencilId = ++nextStencilId;

    // Re-applies the masks above the given object; there is nothing to render here.
    public static void updateFor(Transform t)
    {
    }

    public static SpriteMask getParentMask(Transform t)
    {
        return t.GetComponentInParent<SpriteMask>();
    }
}

// Components deriving from this are left alone by the mask package.
public class SkipMasking : MonoBehaviour
{
}
