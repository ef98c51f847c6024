/*
 * Directed edge to a neighbouring waypoint, tagged with the direction number that mover buttons
 * pass in.
 */
using UnityEngine;

namespace LocalMinigames{
//Уникальный класс, служит для указания направления от объекта
[System.Serializable]
public class LabyrinthWaypointLink {
	public LabyrinthWaypoint neighbour; //Объект в том направлении.
	public int directionType; //Направление.
}
}
