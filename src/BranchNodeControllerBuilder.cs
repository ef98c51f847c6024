/*
 * Returns the object's existing controller, or adds the one that matches the first component it
 * finds. The checks run in this order: sprite, UI text, particles, video screen, any other
 * renderer, and finally the plain controller.
 */
using UnityEngine;
using UnityEngine.UI;

public static class BranchNodeControllerBuilder
{
	public static BranchNodeController AddController(GameObject gameObject)
	{
		BranchNodeController controller = gameObject.GetComponent<BranchNodeController>();
		if (controller != null)
		{
			return controller;
		}
		
		// Order matters because SpriteRenderer is itself a Renderer, so the specific checks must
		// come before the general Renderer check.
		if (gameObject.GetComponent<SpriteRenderer>() != null)
		{
			return gameObject.AddComponent<BranchSpriteController>();
		}
		if (gameObject.GetComponent<Text>() != null)
		{
			return gameObject.AddComponent<BranchUITextController>();
		}
		if (gameObject.GetComponent<ParticleSystem>() != null)
		{
			return gameObject.AddComponent<BranchParticlesController>();
		}
		if (gameObject.GetComponent<VideoScreen>() != null)
		{
			return gameObject.AddComponent<BranchVideoScreenController>();
		}
		if (gameObject.GetComponent<Renderer>() != null)
		{
			return gameObject.AddComponent<BranchUndefinedRendererController>();
		}
		
		return gameObject.AddComponent<BranchNodeController>();
	}
}
