/*
 * Base fly effect. PlayFlyAnimation passes the target's position, as a 2D point, to a coroutine
 * that subclasses override. The base coroutine only waits one frame.
 */
using UnityEngine;
using System.Collections;

public class HOFlyAnimation : MonoBehaviour
{
    public virtual void PlayFlyAnimation(Transform target)
    {
        StartCoroutine(PlayFlyAnimationCoroutine(target.position)); }

    protected virtual IEnumerator PlayFlyAnimationCoroutine(Vector2 target)
    {
        yield return null;
    }
}
