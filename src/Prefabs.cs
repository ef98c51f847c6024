using System;
using UnityEngine;

/// <summary>
/// Storage for the prefabs' references to instantiate them easily.
/// </summary>
public class Prefabs : MonoBehaviour
{
    [Serializable]
    public class NamedPrefab
    {
        public string name;
        public GameObject prefab;
    }

    [SerializeField]
    private NamedPrefab[] prefabs;

    [SerializeField]
    private string resourcePrefabTemplate = "NamedPrefabs/{0}";

    /// <summary>
    /// Instance
    /// </summary>
    private static Prefabs _instance;

    /// <summary>
    /// Protected constructor.
    /// </summary>
    protected Prefabs()
    {
    }

    /// <summary>
    /// Gets the instance. Singleton service.
    /// </summary>
    /// <value>The instance.</value>
    public static Prefabs Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<Prefabs>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Gets the prefab by its name.
    /// </summary>
    /// <returns>The prefab.</returns>
    /// <param name="name">Name of the prefab.</param>
    public GameObject GetPrefab(string name)
    {
        NamedPrefab found = Array.Find(prefabs, (NamedPrefab p) => p.name == name);
        if (found != null && found.prefab != null)
        {
            return found.prefab;
        }
        else
        {
            return Resources.Load(string.Format(resourcePrefabTemplate, name)) as GameObject;
        }
    }

    /// <summary>
    /// Instantiates the prefab by its name.
    /// </summary>
    /// <returns>The prefab.</returns>
    /// <param name="name">Name of the prefab.</param>
    public GameObject InstantiatePrefab(string name)
    {
        return Instantiate(GetPrefab(name));
    }

    /// <summary>
    /// Instantiates the prefab of the class.
    /// </summary>
    /// <returns>Instance of the prefab's component.</returns>
    /// <typeparam name="T">Class which's prefab to instantiate.</typeparam>
    public T InstantiatePrefab<T>() where T : class
    {
        GameObject go = Instantiate(GetPrefab(typeof(T).Name));
        return go.GetComponentInChildren<T>();
    }
}
