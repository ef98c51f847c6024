/*
 * Shows or hides a ParticleSystem on the same object through its renderer (the particle system's
 * own renderer on that object), so the particles go on playing or stay stopped as their own code
 * decides; colour and opacity are not applied, as for any other renderer.
 */
public class BranchParticlesController : BranchUndefinedRendererController
{
}
