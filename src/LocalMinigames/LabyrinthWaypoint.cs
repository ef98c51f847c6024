/*
 * Node of the labyrinth graph. It holds at most one piece, its directional links, and an
 * availability flag that gates and the difficulty switch turn on and off.
 */
using UnityEngine;

namespace LocalMinigames{
public class LabyrinthWaypoint : MonoBehaviour {

	public int ID;
	public LabyrinthItem _item;
	public LabyrinthWaypointLink[] links;
	public bool available = true;

	public LabyrinthItem Item{
		get{
			return _item;
		}
		set{
			_item = value;
			// OnItemSet is sent only when a piece arrives, not when one leaves.
			if(!IsEmpty())
			{
				SendMessage("OnItemSet", this, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	

	public LabyrinthWaypointLink[] GetLinks(){
		return links;
	}

	public LabyrinthWaypointLink GetLink(int directionType){
		// Returns the first link with that direction, or null if none matches.
		return System.Array.Find(links, delegate(LabyrinthWaypointLink l) {
			return l.directionType == directionType;
		});
	}

	public bool IsEmpty(){
		return Item==null;
	}
}
}
