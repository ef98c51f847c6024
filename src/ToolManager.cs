/*
 * Creates tool instances by name, taking the prefab from the inspector records first, then from
 * Resources at the formatted path, then the default tool; the instance's Name is set to the
 * requested name.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

public class ToolManager : MonoBehaviour
{
    [SerializeField]
    private Tool defaultTool;

    [SerializeField]
    private ToolRecord[] toolRecords;

    [SerializeField]
    private string toolPrefabTemplate = "Tools/{0}/tool";

    [Serializable]
    public class ToolRecord
    {
        public string toolName;

        public Tool toolPrefab;
    }

    public Tool CreateTool(string toolName)
    {
        Tool tool = null;

        if (toolRecords != null
            && toolRecords.Length > 0)
        {
            tool = FindToolPrefab(toolName);
        }

        if (tool == null)
        {
            tool = FindResourcesToolPrefab(toolName);
        }

        // If all three are missing, Instantiate gets null and throws, so defaultTool must be set
        // for names with no prefab.
        Tool instance = Object.Instantiate<Tool>(tool ?? defaultTool);
        instance.Name = toolName;

        return instance;
    }
    
    private Tool FindToolPrefab(string toolName)
    {
        var toolRecord = Array.Find(toolRecords, t => t.toolName == toolName);

        return toolRecord != null ? toolRecord.toolPrefab : null;
    }

    private Tool FindResourcesToolPrefab(string toolName)
    {
        // With the default template, "key" loads Tools/key/tool; the loaded object must carry a
        // Tool component.
        string fullToolPrefabName = string.Format(toolPrefabTemplate, toolName);
            
        GameObject toolPrefab = Resources.Load(fullToolPrefabName) as GameObject;

        return toolPrefab != null ? toolPrefab.GetComponent<Tool>() : null;
    }
}
