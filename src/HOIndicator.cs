/*
 * Base for hidden-object indicators. Each instance registers itself in the shared directory on
 * Awake and leaves it on destroy. By default it accepts no object, is never completed and is its
 * own flight target.
 */
using UnityEngine;

public class HOIndicator : MonoBehaviour {
	protected HOIndicatorMatrix parent;

	public bool IsAvailable() {
		return true;
	}

	public virtual bool IsTargetForObject(HOObject hoObject) {
		return false;
	}

	public virtual bool IsCompleted() {
		return false;
	}

	public virtual void SetParent(HOIndicatorMatrix parent) {
		this.parent = parent;
		// parent must not be null. Both the stored matrix and the transform parent are set.
		transform.SetParent(parent.transform);
	}

	public virtual void Destroy() {
		Destroy(gameObject);
	}

	/// <summary>
	/// Overrides must call base.Awake, or the indicator is never found by objects.
	/// </summary>
	protected virtual void Awake() {
		HOIndicatorsDirectory.Instance.Add(this);
	}

	void OnDestroy() {
		HOIndicatorsDirectory.Instance.Remove(this);
	}

	public virtual Transform GetFlyTarget(HOObject hoObject) {
		return gameObject.transform;
	}
}
