/*
 * Creates one event indicator at a set position and binds it to a single event ID.
 */
using UnityEngine;
using GameLogic;

public class HOTextEventIndicatorBuilder : HOIndicatorBuilder
{
	[SerializeField] Vector2 counterPosition;
    [SerializeField] HOIndicator hoIndicator;
    [SerializeField] string hoEventID;
	
	public override HOIndicator GetIndicator()
	{
		// hoIndicator must derive from HOEventIndicator, or the cast is null.
		HOEventIndicator eventIndicator = Instantiate(hoIndicator, new Vector3(counterPosition.x, counterPosition.y, 0), Quaternion.identity) as HOEventIndicator;
		eventIndicator.SetEventID(hoEventID);
		return eventIndicator;
	}
}
