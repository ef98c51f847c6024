/*
 * Text counter of uncollected objects for a set of events. It accepts any object whose event ID is
 * in the set. Start derives the remaining count from completion state, and each finished flight
 * lowers it by one. When the count reaches zero, a crossing animation is sized to the text width
 * and then played, or shown on its last frame if all were already done.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using GameLogic;

public class HOTextCounterIndicator : HOIndicator {
    [SerializeField] Text text;
    [SerializeField] SpriteAnimator crossingAnimation;
    [SerializeField] float animationUnscaledWidth = 100;
    [SerializeField] string formatString = "{0}";

    List<GameLogic.Event> events = new List<GameLogic.Event>();

    int counterValue;

    public string FormatString
    {
        get { return formatString; }
        set { formatString = value; }
    }

    protected override void Awake()
    {
        // Keeps the directory registration from the base class.
        base.Awake();
    }

    void Start()
    {
        // Events must be added before Start runs. For example, 5 events with 2 completed start the
        // counter at 3.
        counterValue = events.Count - GetCompletedEventNumber();
        UpdateCounter();
        if (counterValue == 0)
        {
            UpdateAnimationScale();
            // Already finished on load, so the counter jumps straight to the crossed-out frame
            // without animating.
            crossingAnimation.SetLastFrame();
        }
    }

    public void AddEvent(GameLogic.Event e) {
        events.Add(e);
    }



    void OnObjectFlyFinished() {
		counterValue -= 1;
        UpdateCounter();
		if(counterValue == 0) {
            UpdateAnimationScale();
            crossingAnimation.enabled = true;
		}
	}

    private void UpdateAnimationScale()
    {
        // Stretches the animation to the text. A preferred width of 150 gives an x scale of 1.5.
        crossingAnimation.transform.localScale = new Vector3(text.preferredWidth / animationUnscaledWidth, 1, 1);
    }

    void UpdateCounter() {
		text.text = string.Format(FormatString, counterValue);
	}
	
	public override bool IsTargetForObject(HOObject hoObject) {
		string eventID = hoObject.EventWatcher.EventID;
		// Matches by event ID only, so any object watching one of these events counts.
		return events.Find((e) => {return e.ID == eventID;}) != null;
	}

    private int GetCompletedEventNumber() {
        return events.Count(e => e.IsCompleted == true);
    }
}
