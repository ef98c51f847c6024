using UnityEngine;

/*Use this script to change the materials blend mode for Skeletal Sprites. This script can be expanded to manipulate the ncessary
shader params when working with the shaders from the particle effects package. Remember to use different Materials for each effect /
attachment that needs a different blend mode. DO NOT use the same material as a shared material multiple times over multiple
objects*/

public class BlendModeChanger : MonoBehaviour
{
	private const string srcFactorShaderParamName = "_SrcMode";
	private const string dstFactorShaderParamName = "_DstMode";

	[SerializeField]
	private BlendMode blendMode;
    [SerializeField]
    private UnityEngine.Rendering.BlendMode customSrcFactor = UnityEngine.Rendering.BlendMode.SrcAlpha;
    [SerializeField]
    private UnityEngine.Rendering.BlendMode customDstFactor = UnityEngine.Rendering.BlendMode.DstAlpha;
    [SerializeField]
    private bool setOnStart = true;

    public static void UpdateMaterial(Material material, UnityEngine.Rendering.BlendMode srcFactor, UnityEngine.Rendering.BlendMode dstFactor)
    {
        material.SetInt(srcFactorShaderParamName, (int)srcFactor);
        material.SetInt(dstFactorShaderParamName, (int)dstFactor);
    }

	public static void UpdateMaterial(Material material, BlendMode blendMode)
	{
		switch(blendMode)
		{
		case BlendMode.AlphaBlending:
			UpdateMaterial(material, UnityEngine.Rendering.BlendMode.SrcAlpha, UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
			break;

		case BlendMode.PremultipliedAlpha:
			UpdateMaterial(material, UnityEngine.Rendering.BlendMode.One, UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
			break;

		case BlendMode.Additive:
			UpdateMaterial(material, UnityEngine.Rendering.BlendMode.One, UnityEngine.Rendering.BlendMode.One);
			break;
		}
	}

	public void SetupMaterial(Material material)
	{
		if(blendMode == BlendMode.Custom)
		{
            UpdateMaterial(material, customSrcFactor, customDstFactor);
		}
		else
		{
			UpdateMaterial(material, blendMode);
		}
	}

    public void SetupRenderer(Renderer renderer)
    {
        SetupMaterial(renderer.material);
    }

    public void OnRendererCreated(Renderer renderer)
    {
        SetupRenderer(renderer);
    }

	// Use this for initialization
	void Start()
	{
        if (setOnStart)
        {
            SetupRenderer(GetComponent<Renderer>());
        }

	}
}
