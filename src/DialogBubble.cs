/*
 * A text bubble that fades in over showTime when it starts and, on Destroy, fades out over
 * hideTime before its GameObject is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using ObjectsExtensionMethods;

public class DialogBubble : MonoBehaviour
{
	//
	// Fields
	//
	[SerializeField]
	private Text bubbleText;
	[SerializeField]
	private float hideTime;
	[SerializeField]
	private float showTime = 0.3f;

	//
	// Properties
	//
	public string Text
	{
		get { return this.bubbleText.text; }
		set { this.bubbleText.text = value; }
	}

	//
	// Methods
	//
	private void Start()
	{
		if (this.showTime <= 0.0f)
			return;

		this.SetOpacity(0.0f);
		this.ChangeOpacityTo(1.0f, this.showTime);
	}

	public void Destroy()
	{
		if (this.hideTime == 0.0f)
		{
			// Qualified with Object to reach Unity's static destroy rather than this class's own
			// Destroy.
			Object.Destroy(this.gameObject);
		}
		else
		{
			this.ChangeOpacityTo(0.0f, this.hideTime);
			Object.Destroy(this.gameObject, this.hideTime);
		}
	}
}
