/*
 * Arrow button that, when pressed, asks its piece to move along the link with directionType.
 */
using UnityEngine;

namespace LocalMinigames{
public class LabyrinthItemMoverButton : MonoBehaviour {
	public int directionType;
	public LabyrinthMovingItem movingItem;
	void OnPress () {
		movingItem.MoveTo(directionType);	
	}
}
}
