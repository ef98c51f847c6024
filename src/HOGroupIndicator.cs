/*
 * Accepts any group object whose group ID equals this indicator's.
 */
using UnityEngine;

public class HOGroupIndicator : HOIndicator {

	[SerializeField] private string groupID;

	public string GroupID {
		get { return groupID; }
		set { groupID = value; }
	}

	public override bool IsTargetForObject(HOObject hoObject) {
		HOGroupObject hoGroupObject = hoObject as HOGroupObject;
		// Objects of any other type never match.
		return hoGroupObject != null && hoGroupObject.GroupID == groupID;
	}

}
