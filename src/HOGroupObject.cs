/*
 * A hidden object that an indicator matches by group ID instead of by its event.
 */
using UnityEngine;
using GameLogic;

[RequireComponent(typeof(EventWatcher))]
public class HOGroupObject : HOObject {

	[SerializeField] private string groupID;
	public string GroupID {
		get { return groupID; }
		set { groupID = value; }
	}

}
