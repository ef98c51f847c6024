/*
 * Counts the player's actions (e.g. matches in a minigame). Add raises the count and broadcasts
 * DisplayDigitalValue with it, as EventsCounter does for completed events; setting Counter
 * directly tells nobody.
 */
using UnityEngine;

public class ActionCounter : MonoBehaviour
{
    public int Counter { get; set; }

    public void Add(int value)
    {
        Counter += value;
        BroadcastMessage("DisplayDigitalValue", Counter, SendMessageOptions.DontRequireReceiver);
    }
}
