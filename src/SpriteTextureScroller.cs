/*
 * Scrolls the renderer's main texture each frame by scrollSpeed times the frame time, keeping the
 * offset wrapped.
 */
using UnityEngine;

public class SpriteTextureScroller : MonoBehaviour
{
	public Vector2 scrollSpeed;
	private Renderer rend;

	void Start ()
	{
		rend = GetComponent<Renderer>();
	}

	// Update is called once per frame
	void Update ()
	{
		// The remainder keeps the offset small: 1.3 becomes 0.3. C# keeps the sign, so -1.3
		// becomes -0.3.
		Vector2 offset = new Vector2(rend.material.mainTextureOffset.x % 1f, rend.material.mainTextureOffset.y % 1f);
		rend.material.mainTextureOffset = offset + Time.deltaTime * scrollSpeed;
	}
}
