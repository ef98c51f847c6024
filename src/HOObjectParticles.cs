/*
 * Instead of moving the object, attaches a particle prefab to it after emissionDelay seconds. On
 * OnFlyFinished, it stops emission, detaches the instance and destroys it once the longest
 * particle duration has passed.
 */
using UnityEngine;
using System.Collections;

public class HOObjectParticles : HOFlyAnimation
{
    [SerializeField]
    GameObject particlesPrefab;

    GameObject InstantiatedPrefab;

    [SerializeField]
    float emissionDelay = 1f;

    protected override IEnumerator PlayFlyAnimationCoroutine(Vector2 target)
    {
        yield return new WaitForSeconds(emissionDelay);
        InstantiatedPrefab = Instantiate(particlesPrefab, Vector3.zero, Quaternion.identity) as GameObject;
        // With worldPositionStays false the particles sit at this object's local origin.
        InstantiatedPrefab.transform.SetParent(transform, false);
    }

    void OnFlyFinished()
    {
        float time=0;
        // Emission is stopped but live particles remain. The instance is destroyed after the
        // longest duration; for example, durations of 1.5 s and 3 s give 3 s.
        foreach (var ps in InstantiatedPrefab.GetComponentsInChildren<ParticleSystem>())
        {
            var emission = ps.emission;
            emission.enabled = false;
            if (ps.duration > time)
                time = ps.duration;
        }
        InstantiatedPrefab.transform.SetParent(null, false);
        GameObject.Destroy(InstantiatedPrefab, time);
    }
}
