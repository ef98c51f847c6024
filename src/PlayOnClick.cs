/*
 * When a click begins on this object, calls Play on every IPlayer component of the configured
 * object, in GetComponents order.
 */
using UnityEngine;

public class PlayOnClick : MonoBehaviour {
    [SerializeField]
    private GameObject playersObject;
    
    void OnClickBegin()
    {
        IPlayer[] players = playersObject.GetComponents<IPlayer>();
        foreach (IPlayer player in players)
        {
            player.Play();
        }
    }
}
