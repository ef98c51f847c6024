/*
 * A gate that moves by reparenting under its open or closed marker and lights its lamp to match.
 * When toggled, it makes its linked waypoints passable only while open. SwitchGate is the in-play
 * toggle. SetGateOpened and SetGateClosed set a state during restore or a mode change; they leave
 * waypoints untouched and reposition only while the gate object is active.
 */
using UnityEngine;

namespace LocalMinigames
{
public class Gate : MonoBehaviour {
	public GameObject  closed_position;
	public GameObject  open_position;
	public LabyrinthWaypoint[] changed_waipoints;
	public bool GateOpen = false;
	public void SwitchGate () {
		GateOpen = !GateOpen;
		if (GateOpen) {
						OpenGate ();
				} else {
						CloseGate ();
				}
		foreach (LabyrinthWaypoint l in changed_waipoints) {
			l.available = GateOpen;
		}
	}
	public void OpenGate(){
		this.transform.parent = open_position.transform;
		// With RequireReceiver, a component on the gate must handle OnItemMove, or Unity logs an
		// error.
		SendMessage ("OnItemMove", this, SendMessageOptions.RequireReceiver);
		SendMessage ("TurnLightOn", this, SendMessageOptions.DontRequireReceiver);
	}
	public void CloseGate(){
		this.transform.parent = closed_position.transform;
		SendMessage ("OnItemMove", this, SendMessageOptions.RequireReceiver);
		SendMessage ("TurnLightOff", this, SendMessageOptions.DontRequireReceiver);
	}
	public void SetGateClosed(){
        if (gameObject.activeSelf)
        {
        this.transform.parent = closed_position.transform;
        }
		GateOpen = false;
		SendMessage ("OnItemSetPosition", this, SendMessageOptions.DontRequireReceiver);
        SendMessage ("TurnLightOff", this, SendMessageOptions.DontRequireReceiver);
	}
	public void SetGateOpened(){
        if (gameObject.activeSelf)
        {
            this.transform.parent = open_position.transform;
        }
        GateOpen = true;
		SendMessage ("OnItemSetPosition", this, SendMessageOptions.DontRequireReceiver);
        SendMessage ("TurnLightOn", this, SendMessageOptions.DontRequireReceiver);
	}
	public int GetGatePosition(){
		// 1 when open, 0 when closed; Labyrinth.Save stores one value per gate.
		return System.Convert.ToInt32(GateOpen);
	}
}
}
