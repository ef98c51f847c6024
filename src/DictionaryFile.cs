/*
 * Keeps string settings in memory and saves them as an XML list of key/value attributes, with a
 * checksum entry. Typed, array and counter helpers all reduce values to strings in one dictionary.
 * SaveToFile recomputes the checksum before writing. LoadFromFile replaces the whole dictionary,
 * and a missing or mismatched checksum wipes the loaded data, so callers should read both status
 * flags after each load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

public class DictionaryFile
{
    /// <summary>
    /// Reserved key that holds the checksum. It shares the dictionary with user data but is left
    /// out of Count and of the hash itself.
    /// </summary>
    public const string CHECK_HASH_KEY = "___HASH___";

    Dictionary<string, string> dict = new Dictionary<string, string>();

    public bool IsSuccessfullyLoaded { get; private set; }
    public bool HasHashError { get; private set; }

    public void SetValue(string key, string value)
    {
        dict[key] = value;
    }

    public void SetValue<T>(string key, T value)
    {
        // The value is stored through ToString, so a null value throws, and GetValue<T> must be
        // able to convert that text back.
        dict[key] = value.ToString();
    }

    public void SetValue(string key, string[] value)
    {
        // Elements are joined with ';', so an element that contains ';' splits apart on reading
        // and empty elements are dropped: {"a","","b"} is stored as "a;;b" and read back as
        // {"a","b"}.
        SetValue(key, string.Join(";", value));
    }

    public void SetValue(string key, int[] value)
    {
        SetValue(key, string.Join(";", value.Select(x => x.ToString()).ToArray()));
    }

    public bool HasKey(string key)
    {
        return dict.ContainsKey(key);
    }

    public int Count
    {
        // Example: three user keys plus the checksum entry left by a save make four entries,
        // reported as 3.
        get { return dict.ContainsKey(CHECK_HASH_KEY) ? dict.Count - 1 : dict.Count; }
    }

    public bool IsEmpty
    {
        get { return Count == 0; }
    }

    public void RemoveKey(string key)
    {
        if (HasKey(key))
        {
            dict.Remove(key);
        }
    }

    public string GetValue(string key, string defaultValue = null)
    {
        return HasKey(key) ? dict[key] : defaultValue;
    }

    public T GetValue<T>(string key, T defaultValue = default(T))
    {
        // Convert.ChangeType parses the stored text, so "12" becomes 12 for int; text that cannot
        // be converted throws instead of returning the default.
        return HasKey(key) ? (T)Convert.ChangeType(dict[key], typeof (T)) : defaultValue;
    }

    public int AddInt(string key, int value)
    {
        // A missing key starts from 0: with "5" stored, AddInt(key, 3) stores and returns 8.
        var valueFromDict = GetValue<int>(key);
        valueFromDict += value;

        SetValue(key, valueFromDict);
        return valueFromDict;
    }

    public string[] GetArrayValue(string key, string[] defaultValue = null)
    {
        if (HasKey(key))
        {
            return dict[key].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
        return defaultValue ?? new string[0];
    }

    public int[] GetIntArrayValue(string key, int[] defaultValue = null)
    {
        if (HasKey(key))
        {
            return dict[key].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => int.Parse(x)).ToArray();
        }
        return defaultValue ?? new int[0];
    }

    int CalculateHash()
    {
        var hash = 0;
        foreach (var kv in dict)
        {
            if (kv.Key != CHECK_HASH_KEY)
            {
                // Summing makes the checksum independent of enumeration order; a null value adds
                // nothing, but its key still counts.
                hash += kv.Key.GetHashCode();
                if (kv.Value != null)
                {
                    hash += kv.Value.GetHashCode();
                }
            }
        }
        return hash;
    }

    void AddHashRecord()
    {
        dict[CHECK_HASH_KEY] = CalculateHash().ToString();
    }

    bool IsHashValid()
    {
        // A file with no checksum entry fails just like one whose checksum does not match.
        return HasKey(CHECK_HASH_KEY) && dict[CHECK_HASH_KEY] == CalculateHash().ToString();
    }

    void CheckHash()
    {
        if (!IsHashValid())
        {
            HasHashError = true;
            IsSuccessfullyLoaded = false;
            Clear();
            Debug.Log("DictionaryFile data load hash error");
        }
    }

    public void SaveToFile(string filename)
    {
        // The checksum is added before serializing so the file carries it; it stays in the
        // dictionary afterwards and is recomputed on every save.
        AddHashRecord();

        if (!Directory.Exists(Path.GetDirectoryName(filename)))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(filename));
        }

        // write outside of resources directory (in order to allow save users settings) 
        var fs = new FileStream(
            filename,
            FileMode.Create);

        var ns = new XmlSerializerNamespaces();
        // An empty prefix and namespace pair stops the serializer from writing xmlns attributes,
        // giving <items><item key=".." value=".." /></items>.
        ns.Add(string.Empty, string.Empty);
        XmlWriter writer = null;
        try
        {
            writer = XmlWriter.Create(fs, new XmlWriterSettings
            {
                OmitXmlDeclaration = true,
                Indent = true
            });
            var s = new XmlSerializer(typeof(item[]), new XmlRootAttribute { ElementName = "items" });
            s.Serialize(writer,
                dict.Select(kv => new item { key = kv.Key, value = kv.Value }).ToArray(), ns);
        }
        finally
        {
            if (writer != null)
                writer.Dispose();
            fs.Close();
        }
    }

    public void LoadFromFile(string filename)
    {
        var s = new XmlSerializer(typeof(item[]), new XmlRootAttribute { ElementName = "items" });
        IsSuccessfullyLoaded = false;
        HasHashError = false;

        try
        {
            using (var fs = new FileStream(filename, FileMode.Open))
            using (var reader = XmlReader.Create(fs, new XmlReaderSettings { XmlResolver = null }))
            {
                // ToDictionary throws on duplicate keys, which ends in the catch just like a
                // missing file or malformed XML.
                dict = ((item[])s.Deserialize(reader)).ToDictionary(i => i.key, i => i.value);
                IsSuccessfullyLoaded = true;
            }
        }
        catch (Exception)
        {
            Clear();
        }

        if (IsSuccessfullyLoaded)
        {
            CheckHash();
        }
    }
    
    public void Clear()
    {
        dict.Clear();
    }

    public void DebugDump()
    {
        foreach (var kv in dict)
        {
            Debug.Log(string.Format("KEY= {0}, VALUE = {1}", kv.Key, kv.Value));
        }
    }

    public class item
    {
        [XmlAttribute]
        public string key;        
        [XmlAttribute]
        public string value;
    }

}
