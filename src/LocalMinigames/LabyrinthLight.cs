/*
 * Highlight for a gate: hidden at start unless the gate is open, then shown or hidden by the
 * TurnLightOn and TurnLightOff messages that Gate sends.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace LocalMinigames
{
    public class LabyrinthLight : MonoBehaviour {
	    public SpriteRenderer highlight;
	    public Gate gate;

	    void Start () {
		    if(!gate.GateOpen)
		    {
		    	highlight.SetOpacity(0);
		    }
	    }
	
	    public void TurnLightOn(){
		    highlight.SetOpacity(1);
	    }

	    public void TurnLightOff(){
		    highlight.SetOpacity(0);
	    }

    }
}
