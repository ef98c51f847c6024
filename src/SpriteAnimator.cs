/*
 * Steps a SpriteRenderer through a frame array at a fixed rate. In looped mode it wraps forever;
 * otherwise it stops on the last frame and sends OnSpriteAnimationFinished to the object's
 * components.
 */
using UnityEngine;

public class SpriteAnimator : MonoBehaviour
{
	#region PUBLIC_VARS

	[SerializeField]
	private Sprite[] frames;
	[SerializeField]
	private int currentFrame;
	[SerializeField]
	private int fps = 24;
	[SerializeField]
	private bool looped = true;

	#endregion

	#region PRIVATE_VARS

	private SpriteRenderer spriteRenderer;
	private float animTimeLength;
	private float currentAnimTime;

	#endregion

	#region MONO_BEHAVIOUR

	private void Awake()
	{
		spriteRenderer = GetComponent<SpriteRenderer>();
		// The clip length in seconds, e.g. 12 frames at 24 fps last 0.5 s.
		animTimeLength = (float)frames.Length / (float)fps;
	}

	private void Start()
	{
		SetFrame(0);
	}

	private void Update()
	{
		currentAnimTime += Time.deltaTime;
		var frame = 0;
		if (!looped)
		{
			if (currentAnimTime < animTimeLength)
			{
				// The time fraction is scaled to a frame index, e.g. 0.3 s into a 0.5 s clip of 12
				// frames gives frame 7.
				frame = (int)((currentAnimTime / animTimeLength) * frames.Length);
			}
			else
			{
				frame = frames.Length - 1;
				// Disabling stops Update, so the finished message is sent only once.
				enabled = false;
				SendMessage("OnSpriteAnimationFinished", this, SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			// Subtracting whole periods keeps the time within the clip even after a frame longer
			// than the whole clip.
			while (currentAnimTime >= animTimeLength)
			{
				currentAnimTime -= animTimeLength;
			}

			frame = (int)((currentAnimTime / animTimeLength) * frames.Length);
		}

		SetFrame(frame);
	}

	#endregion

	#region PUBLIC_METHODS

	public void SetFrame(int frame)
	{
		currentFrame = frame;

		// Doing the lookup here covers calls that arrive before Awake has run.
		if (spriteRenderer == null)
		{
			spriteRenderer = GetComponent<SpriteRenderer>();
		}

		spriteRenderer.sprite = frames[currentFrame];
	}

	public void SetLastFrame()
	{
		SetFrame(frames.Length - 1);
	}

	#endregion
}
