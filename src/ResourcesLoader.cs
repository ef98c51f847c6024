/*
 * Synchronous readers for text, bytes, textures and sprites from StreamingAssets, Resources or
 * plain paths. When the StreamingAssets path is a URL, the methods request it through WWW and spin
 * until it completes, which blocks the calling thread. Otherwise they read the file directly.
 */
using System.IO;
using System.Text;
using UnityEngine;

public static class ResourcesLoader
{
    public static string LoadFileText(string name)
    {
        return File.ReadAllText(name, Encoding.UTF8);
    }

    public static string LoadResourceText (string name)
    {
        TextAsset txtAsset = Resources.Load (name) as TextAsset;
        // Resources.Load returns null when no TextAsset exists at that path, so this line then
        // throws.
        return txtAsset.text;
    }

    public static string LoadStreamingText (string name)
    {
        string path = Path.Combine (Application.streamingAssetsPath, name);
        // A path containing "://" cannot be read with the File APIs, so it is fetched as a URL
        // instead.
        if (path.Contains("://"))
        {
            using (var loader = new WWW(path))
            {
                while(!loader.isDone)
                {
                    Debug.Log(loader.progress);
                }
                return loader.text;
            }
        }
        return File.ReadAllText (path);
    }

    public static Texture2D LoadStreamingTexture (string name)
    {
        string path = Path.Combine (Application.streamingAssetsPath, name);
        if (!path.Contains("://"))
        {
            path = "file://" + path;
        }
        using (var loader = new WWW(path))
        {
            while(!loader.isDone) {}
            return loader.texture;
        }
    }

    public static byte[] LoadStreamingBinaryFile(string name)
    {
        string path = Path.Combine(Application.streamingAssetsPath, name);
        if (path.Contains("://"))
        {
            using (var loader = new WWW(path))
            {
                while (!loader.isDone) {}
                return loader.bytes;
            }
        }
        return File.ReadAllBytes(path);
    }

    public static Sprite LoadStreamingSprite (string name)
    {
        var texture = LoadStreamingTexture(name);
        return Sprite.Create(texture, new Rect(0,0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
    }

    public static bool HasStreamingText (string name)
    {
        string path = Path.Combine (Application.streamingAssetsPath, name);
        if (path.Contains("://"))
        {
            var loader = new WWW(path);
            while(!loader.isDone)
            {
                Debug.Log(loader.progress);
            }
            // The file counts as present when the request finishes without an error.
            return string.IsNullOrEmpty(loader.error);
        }
        return File.Exists (path);
    }
}
