/*
 * Base for scene objects that can propose hints. Enabled instances sit in the HintManager
 * registry. A candidate is offered when the priority is nonzero and the object is enabled, active,
 * respondable and not under a fade. ShowHint lets each IHintedObjectAdditionalFilter on the object
 * cancel the candidate before the animation plays, and subclasses narrow the candidate or change
 * the animation.
 */
using UnityEngine;

public interface IHintedObjectAdditionalFilter
{
    void OnBeforeHintAnimation(HintedObject originalObject, HintCandidate candidate);
}

public class HintedObject : MonoBehaviour
{
    [SerializeField]
    public int priority;

    void OnEnable()
	{
		HintManager.Instance.Add(this);
	}
	
	void OnDisable()
	{
		HintManager.Instance.Remove(this);
	}

	protected virtual GameObject GetHintAnchor()
	{
		return gameObject;
	}

	public virtual HintCandidate GetHintCandidate()
	{
		// Zero priority opts the object out, while negative values still produce candidates.
		if (priority == 0)
		{
			return null;
		}

        if (!IsAvailable())
        {
            return null;
        }

        return new HintCandidate(GetHintAnchor(), GetPriority(), this);
    }
    
    public int GetPriority()
    {
        return priority;
    }

	public void SetPriority(HintPriority priority)
	{
		this.priority = (int) priority;
	}
	
	public void SetPriority(int priority)
	{
		this.priority = priority;
	}

	public virtual bool IsAvailable()
	{
		return enabled && IsGameObjectAvailable(gameObject);
	}
	
	public static bool IsGameObjectAvailable(GameObject gameObject)
	{
		return gameObject.IsGlobalRespondable() && gameObject.activeInHierarchy && !Fade.Instance.IsOverObject(gameObject);
	}

    public virtual void ShowHint(HintCandidate candidate)
    {
        // Cleared first so that a cancellation from an earlier show does not carry over.
        candidate.Cancelled = false;

        foreach (var additionalFilter in GetComponents<IHintedObjectAdditionalFilter>())
        {
            additionalFilter.OnBeforeHintAnimation(this, candidate);
        }

        if (!candidate.Cancelled)
        {
            PlayHintAnimation(candidate); 
        }
    }
    
    public virtual void PlayHintAnimation(HintCandidate candidate)
	{
		Debug.LogFormat(candidate.Object, "SELECTED FOR HINT: {0} with priority {1}", candidate.Object.name, candidate.Priority);
		HintAnimation.Play(candidate.Object);
	}
}
