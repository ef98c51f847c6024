/*
 * Supplies MapPanelButton, through IMapSelector, with the inspector-set map container ID; an empty
 * value makes it use its default.
 */
using UnityEngine;

public class MapSelector : MonoBehaviour, IMapSelector 
{
    [SerializeField]
    private string containerMapID;

    public string GetMapContainerID()
    {
        return containerMapID;
    }
}
