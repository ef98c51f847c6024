/*
 * Piece the player moves. A direction request finds the current waypoint's link of that type. The
 * piece moves there only if the target is empty and available, then sends OnItemMove and saves the
 * labyrinth.
 */
using UnityEngine;

namespace LocalMinigames
{
    public class LabyrinthMovingItem : LabyrinthItem
    {

        public Labyrinth myLabyrinth;

        //Перемещает объект в указанную точку.
        private void MoveTo(LabyrinthWaypoint waypoint)
        {
            if (!waypoint.IsEmpty())
            { //Точка занята
                return;
            }

            if (!waypoint.available)
            { //Точка закрыта воротами
                return;
            }

            // The piece's own waypoint is updated before the new waypoint's Item is set. That
            // setter sends OnItemSet, and an OpenGate handler then saves, so the save already
            // records the new position.
            this.waypoint.Item = null;
            transform.parent = waypoint.transform;
            this.waypoint = waypoint;
            waypoint.Item = this;
            SendMessage("OnItemMove", this, SendMessageOptions.RequireReceiver);
            myLabyrinth.Save();
        }

        public void MoveTo(int directionType)
        {
            if (waypoint == null)
            { //Путь не был определен
                return;
            }

            //Определяем куда нужно переместиь объект.
            LabyrinthWaypointLink link = waypoint.GetLink(directionType);

            // If there is no link in that direction, the piece stays where it is.
            if (link != null)
            {
                MoveTo(link.neighbour);
            }
        }

    }
}
