/*
 * On press, calls Play on every IPlayer component of the configured object, in GetComponents
 * order.
 */
using UnityEngine;

public class PlayOnPress : MonoBehaviour {
    [SerializeField]
    private GameObject playersObject;

    void OnPress()
    {
        IPlayer[] players = playersObject.GetComponents<IPlayer>();
        foreach (IPlayer player in players)
        {
            player.Play();
        }
    }
}
