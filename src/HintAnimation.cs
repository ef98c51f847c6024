/*
 * Spawns a self-destroying hint animation from a prefab over a target object. If the object or its
 * children carry HintAnimationAnchor components, one animation plays at each of them instead, so a
 * single object can show several sparkles.
 */
using UnityEngine;

public class HintAnimation : MonoBehaviour
{
    public static HintAnimation Create()
    {
        return Prefabs.Instance.InstantiatePrefab<HintAnimation>();
    }

    public static void Play(GameObject gameObject)
    {
        var anchors = gameObject.GetComponentsInChildren<HintAnimationAnchor>();
        if (anchors.Length > 0)
        {
            foreach (var anchor in anchors)
            {
                Create().PlayAnimation(anchor.gameObject);
            }
        }
        else
        {
            Create().PlayAnimation(gameObject);
        }
    }

    public virtual void PlayAnimation(GameObject _gameObject)
    {
        PlaceAnimationOverObject(_gameObject);
        GetComponent<SpriteAnimator>().enabled = true;
    }

    public virtual void PlaceAnimationOverObject(GameObject gameObject)
    {
        transform.SetParent(Playfield.Current.transform);
        transform.position = gameObject.transform.position;
        GetComponent<Renderer>().sortingLayerID = gameObject.GetComponent<Renderer>().sortingLayerID;
        // Uses the target's sorting layer and draws 1000 orders above it; for example, order 5
        // becomes 1005.
        GetComponent<Renderer>().sortingOrder = gameObject.GetComponent<Renderer>().sortingOrder + 1000;
    }

    void OnSpriteAnimationFinished()
    {
        // Each instance removes itself when this runs, so repeated hints do not pile up.
        Destroy(gameObject);
    }
}
