/*
 * Reacts to the MapLink broadcast: when that link is the current one, it gives the sibling
 * ScaleButton a smaller idle scale and puts it back in Idle.
 */
using UnityEngine;

public class MapCurrentLinkScale : MonoBehaviour 
{
    [SerializeField]
    private Vector2 idleScale = new Vector2(0.55f, 0.55f);

    public void OnMapLinkInitialized(MapLink mapLink)
    {
        if (mapLink.IsCurrent)
        {
            var scaleButton = GetComponent<ScaleButton>();
            scaleButton.idleScale = idleScale;
            scaleButton.State = Button.ButtonState.Idle;
        }
    }
}
