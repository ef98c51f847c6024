/*
 * A text file of "key = value" lines, read from Resources or StreamingAssets. Keys keep the order in
 * which they were read; a value may itself hold '=' as only the first one separates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SimpleKeyValueDataFile
{
    /// <summary>
    /// Holds the last value read for each key. keysInReadingOrder gets a key only the first time it
    /// is seen, so a repeated key keeps its first place but takes its last value.
    /// </summary>
    private readonly Dictionary<string, string> values = new Dictionary<string, string>();
    private readonly List<string> keysInReadingOrder = new List<string>();

    public int Count
    {
        get { return values.Count; }
    }

    /// <summary>
    /// Both loaders add to the entries already held, so a second file overrides matching keys. A
    /// missing file logs an error only when required is true.
    /// </summary>
    public void LoadFromResource(string name, bool required = true)
    {
        var asset = Resources.Load(name) as TextAsset;
        if (asset == null)
        {
            if (required) Debug.LogErrorFormat("Resource {0} not found", name);
            return;
        }
        Parse(asset.text);
    }

    public void LoadFromStreamingAsset(string name, bool required = true)
    {
        if (!ResourcesLoader.HasStreamingText(name))
        {
            if (required) Debug.LogErrorFormat("Streaming asset {0} not found", name);
            return;
        }
        Parse(ResourcesLoader.LoadStreamingText(name));
    }

    private void Parse(string text)
    {
        // Splitting on CR and LF and dropping empty entries means "\r\n" endings leave no blank
        // lines. A line without '=' is skipped. For example, " a = b=c " gives key "a" and value
        // "b=c".
        foreach (var line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int separator = line.IndexOf('=');
            if (separator < 0) continue;
            string key = line.Substring(0, separator).Trim();
            if (!values.ContainsKey(key)) keysInReadingOrder.Add(key);
            values[key] = line.Substring(separator + 1).Trim();
        }
    }

    public bool HasString(string key)
    {
        return key != null && values.ContainsKey(key);
    }

    /// <summary>
    /// A missing key returns the key itself, e.g. "title" gives "title".
    /// </summary>
    public string GetString(string key)
    {
        return GetString(key, key);
    }

    public string GetString(string key, string defaultValue)
    {
        string value;
        // A null key returns defaultValue without reaching the dictionary.
        return key != null && values.TryGetValue(key, out value) ? value : defaultValue;
    }

    public List<string> GetKeysInReadingOrder()
    {
        // Returns a copy, so callers cannot change the stored order.
        return new List<string>(keysInReadingOrder);
    }
}
