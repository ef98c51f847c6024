/*
 * Passes when any completed event in the group has a saved range time above zero and at most time;
 * an unsaved time reads as -1 and never counts.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementRangeLessThanTime : AchievementBasedOnStatistic
{
	[SerializeField]
	private float time;

	protected override bool CanBeCompleted(EventGroupWatcher watcher)
	{
		return watcher.GetEvents().Exists( e =>
		{
			if( e.IsCompleted )
			{
				double t = EventRangeStatisticCollector.GetTime(e.ID);
				return t > 0 && t <= time;
			}
			return false;
		} );
	}
}
