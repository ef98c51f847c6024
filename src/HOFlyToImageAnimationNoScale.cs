/*
 * Moves the object along a randomized Bezier path to the target without scaling or fading, then
 * sends OnFlyFinished after 0.7 s. Only its own SpriteRenderer is put on the Panel layer with
 * order 10000.
 */
using UnityEngine;
using System.Collections;
using ObjectsExtensionMethods;

public class HOFlyToImageAnimationNoScale : HOFlyAnimation
{
    [SerializeField]
    bool useWorldSpace;

    protected override IEnumerator PlayFlyAnimationCoroutine(Vector2 target)
    {
        // Unlike the other fly effects, this one does not wait a frame and does not touch child
        // renderers.
        GetComponent<SpriteRenderer>().sortingLayerName = "Panel";
        GetComponent<SpriteRenderer>().sortingOrder = 10000;

        if (!useWorldSpace)
        {
            // In local mode the world target is converted into the parent's space, to match the
            // useWorldSpace flag passed to BezierMoveTo. This needs the object to have a parent.
            target = transform.parent.InverseTransformPoint(target);
        }

        this.BezierMoveTo(target.x, target.y, 0.7f,
            new Vector2(Random.Range(-2.5f, 2.5f), Random.Range(-2.5f, 2.5f)),
            new Vector2(Random.Range(-2.5f, 2.5f), 2), useWorldSpace);
        yield return new WaitForSeconds(0.7f);
        SendMessage("OnFlyFinished", this, SendMessageOptions.DontRequireReceiver);
    }
}
