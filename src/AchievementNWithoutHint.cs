/*
 * Passes once N or more of the group's completed events have zero recorded hint presses; an N of 0
 * or less always passes.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementNWithoutHint : AchievementBasedOnStatistic
{
	[SerializeField]
	private int N;

	protected override bool CanBeCompleted(EventGroupWatcher watcher)
	{
		var count = watcher.GetEvents().FindAll(e => e.IsCompleted && EventRangeStatisticCollector.GetHintPressedCount(e.ID) == 0).Count;
		return count >= N;
	}
}
