/*
 * Places a spawned spark on its parent's position with the given sorting layer and order. The
 * spark destroys itself when it receives OnSpriteAnimationFinished.
 */
using UnityEngine;

public class Spark : MonoBehaviour
{
    public void Play(Transform parentTransform, int sortingLayerID, int sortingOrder)
    {
        // The position is set after reparenting because SetParent keeps the old world position.
        transform.SetParent(parentTransform);
        transform.position = parentTransform.position;

        var renderer = GetComponent<Renderer>();
        renderer.sortingLayerID = sortingLayerID;
        renderer.sortingOrder = sortingOrder;
    }

    private void OnSpriteAnimationFinished()
    {
        GameObject.Destroy(gameObject);
    }
}
