/*
 * Opens the map: the current playfield may name its map container through an IMapSelector,
 * otherwise the inspector default is loaded; clicks are ignored with no playfield or while it is
 * blocked.
 */
using UnityEngine;

public class MapPanelButton : MonoBehaviour 
{
    [SerializeField]
    private string defaultMapContainerID = "Map";

    public virtual void OnClickBegin()
    {
        if (Playfield.Current == null || Playfield.IsBlocked)
        {
            return;
        }

        var mapContainerID = (string)null;

        var mapSelector = Playfield.Current.GetComponent<IMapSelector>();
        if (mapSelector != null)
        {
            mapContainerID = mapSelector.GetMapContainerID();
        }

        if (string.IsNullOrEmpty(mapContainerID))
        {
            mapContainerID = defaultMapContainerID;
        }

        Game.Instance.LoadScene(mapContainerID);
    }
}
