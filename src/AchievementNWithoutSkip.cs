/*
 * Passes once N or more of the group's completed events have zero recorded skip presses; an N of 0
 * or less always passes.
 */
using UnityEngine;
using UnityEngine.UI;


public class AchievementNWithoutSkip : AchievementBasedOnStatistic
{
	[SerializeField]
	private int N;

	protected override bool CanBeCompleted(EventGroupWatcher watcher)
	{
		var count = watcher.GetEvents().FindAll(e => e.IsCompleted && EventRangeStatisticCollector.GetSkipPressedCount(e.ID) == 0).Count;
		return count >= N;
	}
}
