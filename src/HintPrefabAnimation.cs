/*
 * Places a hint prefab with several renderers over the target. It is destroyed after destroyTime
 * seconds; zero or less leaves it in place.
 */
using UnityEngine;

public class HintPrefabAnimation : HintAnimation
{
    [SerializeField]
    private Renderer[] renderers;
    [SerializeField]
    private float destroyTime;

    public override void PlayAnimation(GameObject _gameObject)
    {
        PlaceAnimationOverObject(_gameObject);
        if (destroyTime > 0)
        {
            Destroy(gameObject, destroyTime);
        }
    }

    public override void PlaceAnimationOverObject(GameObject _gameObject)
    {
        transform.SetParent(Playfield.Current.transform);
        transform.position = _gameObject.transform.position;
        var originalRenderer = _gameObject.GetComponent<Renderer>();
        foreach (var renderer in renderers)
        {
            renderer.sortingLayerID = originalRenderer.sortingLayerID;
            // Adds the target's order to each renderer's own prefab order, so 2 plus 10 gives 12
            // and the renderers keep their stacking relative to each other.
            renderer.sortingOrder += originalRenderer.sortingOrder;
        }
    }
}
