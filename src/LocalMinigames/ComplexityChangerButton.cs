/*
 * Switches the labyrinth between easy and hard routes. A press flips the static difficulty flag
 * and swaps which button is focused and which responds. It then shows or hides the hard layer with
 * its gates closed, blocks or frees the restricted waypoints, returns the piece to the start point
 * and saves. The Load methods apply a stored mode without moving the piece or saving.
 */
using UnityEngine;
using ObjectsExtensionMethods;

namespace LocalMinigames
{
public class ComplexityChangerButton : MonoBehaviour {

    public Labyrinth myLabyrinth;
    public Button hard;
    public Button easy;

    public GameObject hardLeyer;

    public LabyrinthWaypoint startPoint;
    public LabyrinthWaypoint finishPoint;

    public LabyrinthWaypoint[] restricted_waipoints;

	/// <summary>
	/// Being static, the flag is shared by every instance and outlives scene loads. Labyrinth.Save
	/// reads it through GetComplexity.
	/// </summary>
	public static bool isHardComplexity = false;

    public string skipSaveValueForHardMode;

	void OnPress () {
        isHardComplexity = !isHardComplexity;

        // The button for the current mode stops responding, so only the other one can be pressed.
        hard.SetRespondable(!isHardComplexity);
        easy.SetRespondable(isHardComplexity);

		if (isHardComplexity) 
		{
			SwitchButtonToHard();
		} 
		else 
		{
			SwitchButtonToEasy();
		}

        ChangeHardLeyer();
        ResetKey();
		myLabyrinth.Save ();
	}

	public void SwitchButtonToHard(){
		hard.State = Button.ButtonState.Focused;
		easy.State = Button.ButtonState.Idle;
	}
	public void SwitchButtonToEasy(){
		hard.State = Button.ButtonState.Idle;
		easy.State = Button.ButtonState.Focused;
	}

    public void ChangeHardLeyer()
    {   if (hardLeyer != null)
        {
            hardLeyer.SetActive(isHardComplexity);
            // Sent to the layer and its children, so gates under it start closed after every mode
            // change.
            hardLeyer.BroadcastMessage("SetGateClosed", SendMessageOptions.DontRequireReceiver);
        }

        foreach (LabyrinthWaypoint l in restricted_waipoints)
        {
            // Restricted waypoints are passable only in easy mode.
            l.available = !isHardComplexity;
        }     
    }

    public void ResetKey()
    {
        myLabyrinth.item.waypoint._item = null;
        myLabyrinth.item.waypoint = startPoint;
        // Assigned through the field rather than the Item property, so the start point sends no
        // OnItemSet and no gate toggles.
        startPoint._item = myLabyrinth.item;

        myLabyrinth.item.transform.parent = startPoint.transform;
        myLabyrinth.item.SendMessage("OnItemSetPosition");


    }

	public static int GetComplexity()
	{
		// 1 for hard, 0 for easy.
		return System.Convert.ToInt32(isHardComplexity);
	}

public void LoadHardMode()
{
    print("LoadHardMode");
    SwitchButtonToHard();
    isHardComplexity = true;
    ChangeHardLeyer();
    SetRespondableButton();
}

public void LoadEasyMode()
{
    print("LoadEasyMode");
    SwitchButtonToEasy();
    isHardComplexity = false;
    ChangeHardLeyer();
    SetRespondableButton();
}

public void SetRespondableButton()
{
    hard.SetRespondable(!isHardComplexity);
    easy.SetRespondable(isHardComplexity);
}
}
}
