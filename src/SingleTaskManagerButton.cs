/*
 * Registers itself with SingleTaskManager while enabled so PlayAnimation can spawn the animation
 * prefab as its child; a click shows the active task's message.
 */
using UnityEngine;

public class SingleTaskManagerButton : MonoBehaviour
{
	[SerializeField]
	GameObject animationPrefab;



	void OnEnable()
	{
		SingleTaskManager.Instance.SingleTaskManagerButton = this;
	}

	void OnDisable()
	{
		SingleTaskManager.Instance.SingleTaskManagerButton = null;
	}

	public void PlayAnimation()
	{
        GameObject animation = GameObject.Instantiate(animationPrefab) as GameObject;
        animation.transform.SetParent(transform, false);
	}

    protected virtual void OnClickBegin()
	{
		SingleTaskManager.ShowMessage();
	}
}
