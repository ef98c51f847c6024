/*
 * Switches a tool's sprite masking on or off: masked when attached to a holder or returned home,
 * unmasked when taken. Every change, and each enable or disable, reapplies the current state.
 */
using UnityEngine;

public class ToolMaskController : MonoBehaviour
{
    private bool _isMaskedNow;

    public bool IsMaskedNow
    {
        get
        {
            return _isMaskedNow;
        }
        set
        {
            _isMaskedNow = value;
            UpdateMaterial();
        }
    }

    void UpdateMaterial()
    {
        if (_isMaskedNow)
        {
            SpriteMask.updateFor(transform);
        }
        else
        {
            // Unmasking only zeroes the stencil comparison on this renderer's material.
            GetComponent<Renderer>().material.SetFloat("_StencilComp", 0);
        }
    }

    void OnEnable()
    {
        UpdateMaterial();
    }

    void OnDisable()
    {
        UpdateMaterial();
    }

    void OnToolAttachToHolder()
    {
        IsMaskedNow = true;
    }

    void OnToolTake()
    {
        IsMaskedNow = false;
    }

    void OnToolReturnToHome()
    {
        IsMaskedNow = true;
    }
}
