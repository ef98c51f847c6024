/*
 * Pulses the object's scale twice, then flies it along a randomized Bezier path to the target
 * while shrinking it to finaleScale. It can fade out afterward, then sends OnFlyFinished to this
 * object.
 */
using UnityEngine;
using System.Collections;
using ObjectsExtensionMethods;

public class HOFlyClassicHOHPAnimation : HOFlyAnimation
{
    [SerializeField]
    Vector2 finaleScale = new Vector2(0.3f, 0.3f);

    [SerializeField]
    float disappearTime = 0.3f;

    protected override IEnumerator PlayFlyAnimationCoroutine(Vector2 target)
    {
        // Waits one frame before changing sorting or scale.
        yield return null;

        // Moves every child renderer to the Panel layer and raises its order by 10000, so the
        // flying object draws above the scene.
        base.gameObject.SetChildrenSortingLayerName("Panel");
        base.gameObject.AddToChildrenSortingOrder(10000);

        // Two 1.5x pulses of 0.25 s up and 0.25 s down take 1 s in all.
        this.ScaleTo(new Vector2(1.5f, 1.5f), 0.25f);
        yield return new WaitForSeconds(0.25f);
        this.ScaleTo(new Vector2(1f, 1f), 0.25f);
        yield return new WaitForSeconds(0.25f);
        this.ScaleTo(new Vector2(1.5f, 1.5f), 0.25f);
        yield return new WaitForSeconds(0.25f);
        this.ScaleTo(new Vector2(1f, 1f), 0.25f);
        yield return new WaitForSeconds(0.25f);

        // The first control offset is random within ±2.5 on both axes; the second is random on x
        // with y fixed at 2.
        this.BezierMoveTo(target.x, target.y, 0.7f, new Vector2(Random.Range(-2.5f, 2.5f), Random.Range(-2.5f, 2.5f)), new Vector2(Random.Range(-2.5f, 2.5f), 2), true);

        this.ScaleTo(finaleScale, 0.7f);
        yield return new WaitForSeconds(0.7f);
        // A disappearTime of 0 or less skips the fade, so the finish message goes out right after
        // the move.
        if (disappearTime > 0)
        {
            this.ChangeOpacityTo(0, disappearTime);
            yield return new WaitForSeconds(disappearTime);
        }
        // Components on this object, such as HOObjectParticles, react to this message.
        SendMessage("OnFlyFinished", this, SendMessageOptions.DontRequireReceiver);
    }
}
