/*
 * Waypoint trigger: when a piece lands here, it toggles its gate if the gate is active, then saves
 * the labyrinth.
 */
using UnityEngine;

namespace LocalMinigames{
public class OpenGate : MonoBehaviour {

	public Gate gate;

	public Labyrinth myLabyrinth;



	public void OnItemSet(){
		if(gate.gameObject.activeSelf)
		{
			gate.SwitchGate();
		}

		myLabyrinth.Save ();
	}


}
}
