/*
 * Labyrinth piece placed by reparenting under a waypoint. SetItem sends OnItemSetPosition, which a
 * component on the piece must receive.
 */
using UnityEngine;

namespace LocalMinigames
{
    public class LabyrinthItem : MonoBehaviour
    {
        public LabyrinthWaypoint waypoint;
        public void SetItem(LabyrinthWaypoint new_waypoint)
        {
            waypoint = new_waypoint;
            transform.parent = new_waypoint.transform;
            SendMessage("OnItemSetPosition");
        }


   

    }
}
