/*
 * Shows or hides a ParticleSystem on the same object through its renderer (the particle system's
 * own renderer on that object), so the particles go on playing or stay stopped as their own code
 * decides; colour and opacity are not applied.
 */
using UnityEngine;

public class BranchParticlesController : BranchNodeController
{
    Renderer _particlesRenderer;

    Renderer GetParticlesRenderer()
    {
        if (_particlesRenderer == null)
        {
            _particlesRenderer = GetComponent<Renderer>();
        }
        return _particlesRenderer;
    }

    public override void SetParams(Color color, float opacity, bool isVisible)
    {
        GetParticlesRenderer().enabled = isVisible;
    }

    public override bool ExtractIsVisible()
    {
        return GetParticlesRenderer().enabled;
    }
}
