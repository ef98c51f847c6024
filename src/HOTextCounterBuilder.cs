/*
 * Creates a counter indicator at a set position. It optionally takes a localized format string,
 * then registers every listed event before returning.
 */
using UnityEngine;
using UnityEngine.UI;

public class HOTextCounterBuilder : HOIndicatorBuilder
{
    [SerializeField] Vector2 counterPosition;
    [SerializeField] string formatStringKey;
    [SerializeField] HOIndicator hoIndicator;
    [SerializeField] string[] hoEvents;

    public override HOIndicator GetIndicator()
	{
        // hoIndicator must be an HOTextCounterIndicator prefab.
        HOTextCounterIndicator counterIndicator = Instantiate(hoIndicator, new Vector3(counterPosition.x, counterPosition.y, 0), Quaternion.identity) as HOTextCounterIndicator;
        // An empty key keeps the prefab's own format string.
        if (formatStringKey != string.Empty) {
        	counterIndicator.FormatString = GameStrings.Instance.GetString(formatStringKey);
        }
        foreach (string eventId in hoEvents) {
            counterIndicator.AddEvent(GameLogic.EventManager.Instance.GetEvent(eventId));
        }		
		return counterIndicator;
	}
}
