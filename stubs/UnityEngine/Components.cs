// Stand-in for the Unity engine: the built-in components and assets, kept as plain data (no rendering, no sound).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public string sortingLayerName
        {
            get { return SortingLayer.IDToName(sortingLayerID); }
            set { sortingLayerID = SortingLayer.NameToID(value); }
        }
        public int sortingLayerID { get; set; }
        public int sortingOrder { get; set; }
        public Material material { get; set; } = new Material((Shader)null);
        // No per-renderer copies here: the shared material is the renderer's material.
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public ShadowCastingMode shadowCastingMode { get; set; }
        public bool receiveShadows { get; set; }
        public bool useLightProbes { get; set; }
        public ReflectionProbeUsage reflectionProbeUsage { get; set; }
        /// <summary>
        /// A renderer with no sprite gets a zero-size box at its position here, where Unity sizes
        /// it from what is drawn.
        /// </summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    // Sorting layers as a project's tag manager would list them; the game names these.
    public static class SortingLayer
    {
        internal static readonly List<string> layers = new List<string> { "Default" };
        internal static int NameToID(string name)
        {
            int index = layers.IndexOf(name);
            if (index < 0) { layers.Add(name); index = layers.Count - 1; }
            return index;
        }
        public static string IDToName(int id) { return id >= 0 && id < layers.Count ? layers[id] : string.Empty; }
    }

    public class MeshRenderer : Renderer { }
    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; } = new Mesh();
    }

    public class Mesh : Object { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public override Bounds bounds
        {
            get
            {
                if (sprite == null) return base.bounds;
                var size = sprite.bounds.size;
                var scale = transform.lossyScale;
                return new Bounds(transform.position, new Vector3(size.x * Mathf.Abs(scale.x), size.y * Mathf.Abs(scale.y), 0));
            }
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get { return rect; } }
        public Vector2 textureRectOffset { get { return Vector2.zero; } }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100;
        /// <summary>
        /// The box is centred on zero whatever the pivot, unlike Unity, where a sprite's bounds are
        /// offset by its pivot (a centre pivot gives zero, a bottom-left pivot half the size).
        /// </summary>
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0)); } }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture.name };
        }
    }

    public enum TextureFormat { Alpha8 = 1, RGBA32 = 4 }
    public enum TextureWrapMode { Repeat, Clamp }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    // Pixel memory is a pinned array, so that a native plugin can write into GetNativeTexturePtr().
    public class Texture2D : Texture
    {
        readonly byte[] data;
        GCHandle handle;
        readonly int bytesPerPixel;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            bytesPerPixel = format == TextureFormat.Alpha8 ? 1 : 4;
            data = new byte[Math.Max(1, width * height * bytesPerPixel)];
        }

        public IntPtr GetNativeTexturePtr()
        {
            if (!handle.IsAllocated) handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            return handle.AddrOfPinnedObject();
        }
        public Color GetPixel(int x, int y)
        {
            // Coordinates outside the texture are always clamped here, while Unity clamps or
            // repeats them according to wrapMode.
            x = Mathf.Clamp(x, 0, width - 1);
            y = Mathf.Clamp(y, 0, height - 1);
            int i = (y * width + x) * bytesPerPixel;
            return bytesPerPixel == 1 ? new Color(0, 0, 0, data[i] / 255f) : new Color(data[i] / 255f, data[i + 1] / 255f, data[i + 2] / 255f, data[i + 3] / 255f);
        }
        void SetPixel(int p, Color c)
        {
            if (bytesPerPixel == 1) { data[p] = (byte)(c.a * 255); return; }
            data[p * 4] = (byte)(c.r * 255); data[p * 4 + 1] = (byte)(c.g * 255); data[p * 4 + 2] = (byte)(c.b * 255); data[p * 4 + 3] = (byte)(c.a * 255);
        }
        public void SetPixels(Color[] colors) { SetPixels(0, 0, width, height, colors); }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    SetPixel((y + j) * width + x + i, colors[j * blockWidth + i]);
        }
        public void SetPixels32(Color32[] colors) { SetPixels(colors.Select(c => (Color)c).ToArray()); }
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var colors = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    colors[j * blockWidth + i] = GetPixel(x + i, y + j);
            return colors;
        }
        /// <summary>
        /// Does nothing here, since writes already land in the pixel array; in Unity it uploads the
        /// changed pixels to the GPU.
        /// </summary>
        public void Apply() { }
        public byte[] EncodeToPNG()
        {
            using (var bitmap = new System.Drawing.Bitmap(Math.Max(1, width), Math.Max(1, height)))
            using (var stream = new System.IO.MemoryStream())
            {
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                    {
                        var c = GetPixel(x, y);
                        bitmap.SetPixel(x, height - 1 - y, System.Drawing.Color.FromArgb((int)(c.a * 255), (int)(c.r * 255), (int)(c.g * 255), (int)(c.b * 255)));
                    }
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; properties = new Dictionary<string, object>(source.properties); }
        public Shader shader { get; set; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get; set; }
        public void SetTexture(string name, Texture value) { properties[name] = value; }
        public Texture GetTexture(string name) { object v; return properties.TryGetValue(name, out v) ? (Texture)v : null; }
        public void SetFloat(string name, float value) { properties[name] = value; }
        public float GetFloat(string name) { object v; return properties.TryGetValue(name, out v) ? (float)v : 0; }
        public void SetInt(string name, int value) { properties[name] = value; }
        public void SetColor(string name, Color value) { properties[name] = value; }
        public Color GetColor(string name) { object v; return properties.TryGetValue(name, out v) ? (Color)v : Color.white; }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader here, while Unity returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public enum CursorMode { Auto, ForceSoftware }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static Texture2D current { get; private set; }
        /// <summary>
        /// Only the texture is recorded here: the hotspot and mode are ignored and no cursor
        /// changes, unlike Unity.
        /// </summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) { current = texture; }
    }

    public static class GL
    {
        delegate void RenderEvent(int eventId);
        /// <summary>
        /// The callback runs at once on the calling thread, whereas Unity queues it for the render
        /// thread.
        /// </summary>
        public static void IssuePluginEvent(IntPtr callback, int eventID)
        {
            ((RenderEvent)Marshal.GetDelegateForFunctionPointer(callback, typeof(RenderEvent)))(eventID);
        }
    }

    public class ParticleSystemRenderer : Renderer { }

    [RequireComponent(typeof(ParticleSystemRenderer))]
    public class ParticleSystem : Component
    {
        public struct EmissionModule
        {
            internal ParticleSystem system;
            public bool enabled { get { return system.emitting; } set { system.emitting = value; } }
        }
        bool emitting = true;
        public EmissionModule emission { get { return new EmissionModule { system = this }; } }
        public bool isPlaying { get; private set; }
        public float duration { get; set; } = 5;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Clear() { }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The first camera found is returned here, tagged or not and enabled or not, while Unity
        /// returns the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main { get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(); } }
        internal float orthographicSize = 5;
        /// <summary>
        /// Only an orthographic view along +z is handled, and camera rotation is ignored, unlike
        /// Unity's camera, which also handles rotation and perspective.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = orthographicSize * 2 / Screen.height;
            var p = transform.position;
            return new Vector3(p.x + (position.x - Screen.width / 2f) * unitsPerPixel, p.y + (position.y - Screen.height / 2f) * unitsPerPixel, position.z + p.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float pixelsPerUnit = Screen.height / (orthographicSize * 2);
            var p = transform.position;
            return new Vector3((position.x - p.x) * pixelsPerUnit + Screen.width / 2f, (position.y - p.y) * pixelsPerUnit + Screen.height / 2f, position.z - p.z);
        }
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(ScreenToWorldPoint(position), Vector3.forward); }
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
        public virtual Bounds bounds { get { return new Bounds(transform.TransformPoint(offset), Vector3.zero); } }
        internal bool OverlapPoint(Vector2 point) { return enabled && gameObject.activeInHierarchy && Contains(point); }
        /// <summary>
        /// A collider type that does not override this is never hit here, whereas Unity tests every
        /// collider shape.
        /// </summary>
        internal virtual bool Contains(Vector2 point) { return false; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public override Bounds bounds
        {
            get
            {
                var s = transform.lossyScale;
                return new Bounds(transform.TransformPoint(offset), new Vector3(size.x * Mathf.Abs(s.x), size.y * Mathf.Abs(s.y), 0));
            }
        }
        internal override bool Contains(Vector2 point)
        {
            var local = transform.InverseTransformPoint(point) - (Vector3)offset;
            return Mathf.Abs(local.x) <= size.x / 2 && Mathf.Abs(local.y) <= size.y / 2;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    // 2D hit tests against collider shapes; hits are ordered front to back by z, as a camera looking along +z sees them.
    public static class Physics2D
    {
        /// <summary>
        /// distance is ignored here, and a collider counts only if it contains the ray origin's x
        /// and y.
        /// </summary>
        public static RaycastHit2D[] GetRayIntersectionAll(Ray ray, float distance = float.PositiveInfinity)
        {
            return Object.FindObjectsOfType<Collider2D>()
                .Where(c => c.OverlapPoint(ray.origin))
                .OrderBy(c => c.transform.position.z)
                .Select(c => new RaycastHit2D { collider = c, point = ray.origin })
                .ToArray();
        }
        public static int GetRayIntersectionNonAlloc(Ray ray, RaycastHit2D[] results, float distance = float.PositiveInfinity)
        {
            var hits = GetRayIntersectionAll(ray, distance);
            int n = Math.Min(hits.Length, results.Length);
            Array.Copy(hits, results, n);
            return n;
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
    public enum ReflectionProbeUsage { Off, BlendProbes, BlendProbesAndSkybox, Simple }
}

namespace UnityEngine.Rendering
{
    public enum BlendMode { Zero = 0, One = 1, DstColor = 2, SrcColor = 3, OneMinusDstColor = 4, SrcAlpha = 5, OneMinusSrcColor = 6, DstAlpha = 7, OneMinusDstAlpha = 8, SrcAlphaSaturate = 9, OneMinusSrcAlpha = 10 }
}
