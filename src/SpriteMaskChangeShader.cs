/*
 * Replaces the renderer's material with one built from maskShader, keeping the original main
 * texture.
 */
using UnityEngine;

public class SpriteMaskChangeShader : MonoBehaviour
{
    [SerializeField]
    private Shader maskShader;

    private void Awake()
    {
        var originalRenderer = GetComponent<Renderer>();

        var newMaterial = new Material(maskShader);
        newMaterial.name = maskShader.name;
        newMaterial.mainTexture = originalRenderer.sharedMaterial.mainTexture;
        originalRenderer.material = newMaterial;
    }
}
