/*
 * Drives a particle effect from the availability of a ContainerZone, which broadcasts its state
 * changes down to this object. When the zone becomes available the particles restart from empty,
 * optionally waiting until the zone can receive input. When it becomes unavailable they stop and
 * are optionally cleared.
 */
using System.Collections;
using UnityEngine;
using ObjectsExtensionMethods;
using GameLogic;

public class ContainerZoneHOParticles : MonoBehaviour
{
	[SerializeField]
	ParticleSystem particles;

	[SerializeField]
	bool waitWhileInputBlocked = true;

	[SerializeField]
	bool clearOnStop = true;

	public void OnContainerZoneStateChanged(ContainerZone containerZone)
	{
		if(particles == null) {
			// Falls back to a ParticleSystem on the same object when none is assigned.
			particles = GetComponent<ParticleSystem>();
		}

		// Cancels any start still waiting from an earlier state change, so a zone that turns
		// unavailable before input unblocks does not start its particles later.
		StopAllCoroutines();

		if(containerZone.IsAvailable) {
			particles.Stop();
			particles.Clear();
			if(waitWhileInputBlocked) {
				StartCoroutine(StartParticles(containerZone));
			}
			else {
				particles.Play();
			}
		}
		else {
			particles.Stop();
			if(clearOnStop) {
				particles.Clear();
			}
		}
	}

	IEnumerator StartParticles(ContainerZone containerZone)
	{
		// Checked each frame, so the particles start on the first frame the zone is globally
		// respondable.
		while(waitWhileInputBlocked && !containerZone.IsGlobalRespondable()) {
			yield return null;
		}

		particles.Play();
	}
		
}
