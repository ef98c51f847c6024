/*
 * Flies the object along a Bezier path with inspector offsets to the target while scaling it to
 * targetScale, then optionally fades it and sends OnFlyFinished. Sorting layer and order are
 * raised first so it draws on top. With the defaults it takes one frame plus 0.7 s of flight and a
 * 0.3 s fade.
 */
using UnityEngine;
using System.Collections;
using ObjectsExtensionMethods;

public class HOFlyCollectedItemAnimation : HOFlyAnimation
{
    [SerializeField]
    Vector2 sourceDelta;

    [SerializeField]
    Vector2 targetDelta;

    [SerializeField]
    Vector2 targetScale = new Vector2(0.3f, 0.3f);

    [SerializeField]
    bool setParentToNull = true;

    [SerializeField]
    string sortingLayer = "Panel";

    [SerializeField]
    int sortingOrder = 10000;

    [SerializeField]
    float fadeoutTime=0.3f;

    protected override IEnumerator PlayFlyAnimationCoroutine(Vector2 target)
    {
        yield return null;

        if (setParentToNull)
        {
            transform.SetParent(null, true);        //important if source obhect is going to be destroyed
        }

        // An empty layer name keeps the children's layers, but the order offset is still added.
        if (!string.IsNullOrEmpty(sortingLayer))
        {
            base.gameObject.SetChildrenSortingLayerName(sortingLayer);
        }
        base.gameObject.AddToChildrenSortingOrder(sortingOrder);

        // Both control offsets come from the inspector, so the path is the same every time.
        this.BezierMoveTo(target.x, target.y, 0.7f, sourceDelta, targetDelta, true);
        this.ScaleTo(targetScale, 0.7f);
        yield return new WaitForSeconds(0.7f);
        // A fadeoutTime of 0 or less skips the fade.
        if (fadeoutTime > 0)
        {
            this.ChangeOpacityTo(0, fadeoutTime);
            yield return new WaitForSeconds(fadeoutTime);
        }
        SendMessage("OnFlyFinished", this, SendMessageOptions.DontRequireReceiver);
    }
}
