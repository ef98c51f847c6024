/*
 * Lets an object take part in glinting under the nearest parent GlintManager. It registers with
 * the manager at Start and removes itself on destroy. RequireGlint tells whether the object may
 * glint now, and PlaySparkAnimation spawns sparks over the chosen anchors.
 */
using UnityEngine;
using ObjectsExtensionMethods;

public class GlintedObject : MonoBehaviour
{
    [SerializeField] Transform glintAnchor;
    [SerializeField] Spark customAnimation;

    private IGlintRequestFilter[] requestFilters;
    private GlintManager manager;

    void Start()
    {
        // Filters are read once here, so filters added later are ignored. Before Start the array
        // is null and the filter step is skipped.
        requestFilters = GetComponents<IGlintRequestFilter>();

        manager = GetComponentInParent<GlintManager>();
        if (manager != null)
        {
            manager.Add(this);
        }
    }

    public void OnDestroy()
    {
        if (manager != null)
        {
            manager.Remove(this);
        }
    }

    public virtual bool RequireGlint()
    {
        // An object covered by the fade never asks for a glint.
        if (GetComponent<Renderer>() != null && Fade.Instance != null)
            if (Fade.Instance.IsOverObject(GetComponent<Renderer>()))
                return false;

        if (!gameObject.activeInHierarchy || !enabled)
            return false;

        if (!gameObject.IsGlobalRespondable())
            return false;

        if (requestFilters != null)
        {
            // A single filter that reports IsGlintDisabled is enough to refuse the glint.
            return !System.Array.Exists(requestFilters, f => f.IsGlintDisabled());
        }

        return true;
    }

    public void PlaySparkAnimation()
    {
        var animationAnchors=GetComponentsInChildren<GlintAnimationAnchor>();
        // Child GlintAnimationAnchors take priority, and each gets its own spark. Without any, an
        // active glintAnchor is used, and failing that this object.
        if (animationAnchors.Length>0)
        {
            foreach (var animationAnchor in animationAnchors)
            {
                // customAnimation, when set, replaces the manager's default spark.
                PlaySparkAnimationOverObject(customAnimation ?? manager.SparkAnimation, animationAnchor.gameObject);
            }
        }
        else
        {
            if (glintAnchor != null && glintAnchor.gameObject.activeSelf)
            {
                PlaySparkAnimationOverObject(customAnimation ?? manager.SparkAnimation, glintAnchor.gameObject);
            }
            else
            {
                PlaySparkAnimationOverObject(customAnimation ?? manager.SparkAnimation, gameObject);
            }
        }
    }

    void PlaySparkAnimationOverObject(Spark spark, GameObject _gameObject)
    {
        var transform=_gameObject.transform;
        var renderer=_gameObject.GetComponent<Renderer>();

        // The spark is spawned at the origin; Spark.Play then reparents it and moves it onto the
        // target.
        var instantiatedSpark = Instantiate(spark, Vector3.zero, Quaternion.identity) as Spark;
        // The target object must have a Renderer. Its sorting order plus one draws the spark just
        // above it.
        instantiatedSpark.Play(transform, renderer.sortingLayerID, renderer.sortingOrder + 1);
    }
}
