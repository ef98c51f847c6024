/*
 * Flies the object to flyTarget, whatever target the caller passes. It first raises sorting and
 * may pulse the scale twice. It then follows a Bezier path with a random first offset and the
 * inspector's targetDelta, shrinks to targetScale, fades over 0.3 s and sends OnFlyFinished.
 */
using UnityEngine;
using System.Collections;
using ObjectsExtensionMethods;

public class HOFlyToTargetAnimation : HOFlyAnimation
{
    [SerializeField]
    Transform flyTarget;

    [SerializeField]
    Vector2 targetDelta;

    [SerializeField]
    Vector2 targetScale = new Vector2(0.3f, 0.3f);

    [SerializeField]
    bool flyUp3Times = true;

    public override void PlayFlyAnimation(Transform target)
    {
        // The caller's target is ignored, and flyTarget must be assigned.
        StartCoroutine(PlayFlyAnimationCoroutine(flyTarget.position));
    }

    protected override IEnumerator PlayFlyAnimationCoroutine(Vector2 target)
    {
        yield return null;

        base.gameObject.SetChildrenSortingLayerName("Panel");
        base.gameObject.AddToChildrenSortingOrder(10000);

        // With the pulses the whole effect takes 1 + 0.7 + 0.3 = 2 s after the first frame;
        // without them it takes 1 s.
        if (flyUp3Times)
        {
            this.ScaleTo(new Vector2(1.5f, 1.5f), 0.25f);
            yield return new WaitForSeconds(0.25f);
            this.ScaleTo(new Vector2(1f, 1f), 0.25f);
            yield return new WaitForSeconds(0.25f);
            this.ScaleTo(new Vector2(1.5f, 1.5f), 0.25f);
            yield return new WaitForSeconds(0.25f);
            this.ScaleTo(new Vector2(1f, 1f), 0.25f);
            yield return new WaitForSeconds(0.25f);
        }

        this.BezierMoveTo(target.x, target.y, 0.7f,
            new Vector2(Random.Range(-2.5f, 2.5f), Random.Range(-2.5f, 2.5f)),
            targetDelta, true);

        this.ScaleTo(targetScale, 0.7f);
        yield return new WaitForSeconds(0.7f);
        // Unlike the other fly effects, this fade always runs.
        this.ChangeOpacityTo(0, 0.3f);
        yield return new WaitForSeconds(0.3f);
        SendMessage("OnFlyFinished", this, SendMessageOptions.DontRequireReceiver);
    }
}
