/*
 * Gives a particle renderer a stencil-masking material so it is clipped by the sprite mask above
 * it.
 */
using UnityEngine;

public class ParticleMaskChangeShader : SkipMasking
{
    [SerializeField]
    private Shader maskShader;

    [SerializeField]
    private float stencilRef = 3f;

    private Material maskMaterial;

    private void Awake()
    {
        // Replaces the material with a new one built from maskShader, keeping the original
        // texture.
        var originalRenderer = GetComponent<Renderer>();

        var newMaterial = new Material(maskShader);
        newMaterial.name = maskShader.name;
        newMaterial.mainTexture = originalRenderer.sharedMaterial.mainTexture;
        originalRenderer.material = newMaterial;
        maskMaterial = newMaterial;
    }

    private void OnDestroy()
    {
        if (maskMaterial != null)
        {
            Destroy(maskMaterial);
        }
    }

    /// <summary>
    /// Runs after Awake, so the stencil values go onto the replacement material; the stencil id is
    /// taken from the nearest parent mask.
    /// </summary>
    private void Start()
    {
        GetComponent<Renderer>().material.SetFloat("_StencilComp", stencilRef);
        GetComponent<Renderer>().material.SetFloat("_Stencil", SpriteMask.getParentMask(this.transform).stencilId);
    }
}
