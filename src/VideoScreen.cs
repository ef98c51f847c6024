/*
 * Renders a VideoDecoder's output on a quad on the same object. Awake makes sure the decoder has a
 * YUV-to-RGB material, borrows Unity's built-in quad mesh, assigns the decoder's working material
 * to the renderer and sizes the quad from the video's pixel dimensions. Each frame, UpdateState
 * checks whether the video has loaded; the first time it has, the renderer is set up again and the
 * screen is shown. With showOnlyWhilePlaying, the screen then follows IsPlaying. Visibility
 * changes go through a cached flag, so SetVisible is only called when the value actually changes.
 */
using UnityEngine.Rendering;
using UnityEngine;
using UnityToolbag;
using ObjectsExtensionMethods;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(SortingLayerExposed))]
[RequireComponent(typeof(VideoDecoder))]
[RequireComponent(typeof(MeshRenderer))]
public class VideoScreen : MonoBehaviour
{
    [SerializeField]
    private bool showOnlyWhilePlaying;
    [SerializeField]
    private bool setDefaultsToRenderer = true;
    [SerializeField]
    private bool hideUntilVideoLoaded = true;
    [SerializeField]
    private bool resizeToVideo = true;
    [SerializeField]
    private bool hideOnVideoStop;
    [SerializeField]
    private float pixelsPerUnit = 100; // sprites has the same default pixelsPerUnit = 100
    [SerializeField]
    private Vector2 scale = new Vector2(1, 1);

    private VideoDecoder videoDecoder;
    private MeshRenderer meshRenderer;
    private float _opacity;
    /// <summary>
    /// Set once UpdateState first sees a loaded video, so the second renderer setup and the reveal
    /// happen only once.
    /// </summary>
    bool meshRendererInitialized = false;

    /// <summary>
    /// Holds the last value passed to SetVisible and is seeded from the object's current visibility
    /// in Awake. SetScreenVisible compares against it to skip redundant calls.
    /// </summary>
    private bool cachedVisible;

    public float Opacity
    {
        // Reads straight from the decoder's material, so it also reflects values set on the shader
        // property outside this setter.
        get { return videoDecoder.Material.GetFloat("_Opacity"); }
        set
        {
            _opacity = value;
            videoDecoder.Material.SetFloat("_Opacity", _opacity);
        }
    }

    public bool IsVisible
    {
        get { return meshRenderer.enabled; }
        set { meshRenderer.enabled = value; }
    }

    void Awake()
    {
        meshRenderer = GetComponent<MeshRenderer>();
        videoDecoder = GetComponent<VideoDecoder>();
        // Only a decoder without a material gets the default shader; a material assigned
        // beforehand is kept.
        if (videoDecoder.Material == null)
        {
            SetupDefaultShader();
        }
        videoDecoder.PlayingCompleted += OnPlayingCompleted;
        videoDecoder.PlayingStarted += OnPlayingStarted;

        SetupMeshFilter();
        SetupRenderer();
        // Seeded before the hide below, so SetScreenVisible(false) takes effect when the object
        // starts out visible.
        cachedVisible = gameObject.IsVisible();

        if (hideUntilVideoLoaded)
        {
            SetScreenVisible(false);
        }
    }

    private void OnEnable()
    {
        // OnEnable follows Awake at once: a screen waiting for its video stays hidden until then.
        SetScreenVisible(meshRendererInitialized || !hideUntilVideoLoaded);
    }

    private void OnDisable()
    {
        SetScreenVisible(false);
    }

    private void SetupDefaultShader()
    {
        // The alpha variant is chosen when the decoder reports an alpha channel. Shader.Find
        // returns null for a shader that isn't included in the build.
        string shaderName = videoDecoder.HasAlphaChannel ? "Color Space/YUVtoRGBA" : "Color Space/YUVtoRGB";
        videoDecoder.Material = new Material(Shader.Find(shaderName));
    }

    private void OnPlayingStarted(VideoDecoder sender)
    {
        OnChangePlayingState();
    }

    private void OnPlayingCompleted(VideoDecoder sender)
    {
        OnChangePlayingState();

        if (hideOnVideoStop)
        {
            SetScreenVisible(false);
        }
    }

    private void OnChangePlayingState()
    {
        UpdateState();
    }

    void OnDestroy()
    {
        videoDecoder.PlayingCompleted -= OnPlayingCompleted;
        videoDecoder.PlayingStarted -= OnPlayingStarted;
    }

    private void SetupMeshFilter()
    {
        MeshFilter meshFilter = GetComponent<MeshFilter>();
        // The temporary primitive exists only to lend its shared quad mesh and is destroyed at
        // once, so no extra object remains in the scene.
        GameObject tmp = GameObject.CreatePrimitive(PrimitiveType.Quad);
        meshFilter.sharedMesh = tmp.GetComponent<MeshFilter>().sharedMesh;
        DestroyImmediate(tmp);
    }

    private void SetupRenderer()
    {
        // Called from Awake and again from UpdateState on first load, so the scale below is
        // recomputed from the loaded video's size.
        meshRenderer.material = videoDecoder.WorkingMaterial;
        if (setDefaultsToRenderer)
        {
            meshRenderer.receiveShadows = false;
            meshRenderer.useLightProbes = false;
            meshRenderer.shadowCastingMode = ShadowCastingMode.Off;
            meshRenderer.reflectionProbeUsage = UnityEngine.Rendering.ReflectionProbeUsage.Off;
        }

        if (resizeToVideo)
        {
            // For example, a 1280x720 video at 100 pixels per unit with scale (1,1) gives a local
            // scale of 12.8 by 7.2. Assigning a Vector2 sets the z scale to 0.
            var scaleX = scale.x * videoDecoder.Width / pixelsPerUnit;
            var scaleY = scale.y * videoDecoder.Height / pixelsPerUnit;

            transform.localScale = new Vector2(scaleX, scaleY);
        }

        // Passes the renderer to any component on this object that handles OnRendererCreated;
        // DontRequireReceiver keeps it from failing when none does.
        SendMessage("OnRendererCreated", meshRenderer, SendMessageOptions.DontRequireReceiver);
    }

    private void UpdateState()
    {
        if (!meshRendererInitialized && videoDecoder.IsVideoLoaded)
        {
            SetupRenderer();
            SetScreenVisible(true);
            meshRendererInitialized = true;
        }

        if (showOnlyWhilePlaying)
        {
            // This runs every frame and hides the screen whenever the decoder is not playing,
            // overriding earlier visibility changes.
            SetScreenVisible(videoDecoder.IsPlaying);
        }
    }

    private void SetScreenVisible(bool isVisible)
    {
        if (cachedVisible != isVisible)
        {
            gameObject.SetVisible(isVisible);
            cachedVisible = isVisible;
        }
    }

    /// <summary>
    /// Polls every frame, so load detection and showOnlyWhilePlaying do not rely on the decoder's
    /// events alone.
    /// </summary>
    void Update()
    {
        UpdateState();
    }
}
