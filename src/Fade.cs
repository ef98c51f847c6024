/*
 * Draws a tinted sprite whose alpha eases toward a target and which catches touches while shown.
 * FadeTo sets the target and duration and turns the component on, and Update then lerps the
 * current opacity each frame. Once a fade toward zero drops below 0.01, Update switches the whole
 * object off. SetZPosition and PlaceAtSpriteRenderer move the sprite between sorting positions,
 * and IsOverObject compares it with other renderers. OnClickBegin forwards taps to the modal
 * manager first and then to Pressed subscribers.
 */
using System;
using UnityEngine;

public class Fade : MonoBehaviour
{
	[SerializeField]
	public float showHideTime = 0.5f;//s
	[SerializeField]
	public float opacity = 0.7f;
	[SerializeField]
	public Color color = new Color(0, 0, 0, 1);

	private float currentTime;
	private float targetTime;
	private float currentOpacity;
	private float targetOpacity;

	private SpriteRenderer _renderer;

	public event EventHandler Pressed;

	static Fade _instance;

	public static Fade Instance
	{
		// The object is found lazily on first access, and later calls reuse the cached reference.
		get { if (_instance == null) _instance = FindObjectOfType<Fade>(); return _instance; }
	}

	private void Start()
	{
		_renderer = GetComponent<SpriteRenderer>();
		UpdateSpriteOpacity();
		IsActive = false;
	}

	/// <summary>
	/// Toggles the script, renderer and collider together, so a hidden fade neither updates, draws
	/// nor catches input.
	/// </summary>
	public bool IsActive
	{
		get { return enabled; }
		set
		{
			enabled = value; // Self enabling/disabling
			GetComponent<Renderer>().enabled = value; // Disabling all rendering everywhere else
			GetComponent<BoxCollider2D>().enabled = value; // Disabling respond on touches: but this allows to click objects through the fade
		}
	}

	void Update()
	{
		currentTime += Time.deltaTime;

		
		// Lerp is fed the value it already moved, so the change eases out. Its t clamps at 1, e.g.
		// after 0.5 s of a 0.5 s fade the opacity equals the target. A zero time jumps straight to
		// the target.
		currentOpacity = targetTime == 0 ? targetOpacity : Mathf.Lerp(currentOpacity, targetOpacity, currentTime / targetTime);

		// Fade-outs end here: below 0.01 the value snaps to 0 and the fade turns itself off. A
		// fade toward any nonzero value keeps running.
		if (targetOpacity == 0 && currentOpacity < 0.01)
		{
			currentOpacity = 0;
			IsActive = false;
		}

		UpdateSpriteOpacity();
	}

	public void UpdateSpriteOpacity()
	{
		// The final alpha is the colour's own alpha times the current opacity, e.g. 1 × 0.7 = 0.7.
		_renderer.color = new Color(color.r, color.g, color.b, color.a * currentOpacity);
	}

	public void FadeTo(float opacity, float time)
	{
		targetOpacity = opacity;
		targetTime = time;
		currentTime = 0;

		// A zero time is applied at once instead of waiting for the next Update.
		if (targetTime == 0)
		{
			currentOpacity = targetOpacity;
			UpdateSpriteOpacity();
		}

		IsActive = true;
	}

	public void SetVisible(bool isVisible)
	{
		// Hiding fades to 0, which Update then turns into full deactivation.
		var opacityToShow = isVisible ? opacity : 0;
		FadeTo(opacityToShow, showHideTime);
	}

	public void SetZPosition(string sortingLayerName, int sortingOrder)
	{
		_renderer.sortingLayerName = sortingLayerName;
		_renderer.sortingOrder = sortingOrder;
	}

	public void HidePlayfield()
	{
		SetZPosition("PlayfieldModals", 20000);
		FadeTo(1, 0.1f);
	}

	public void PlaceAtSpriteRenderer(SpriteRenderer r, int delta = -5)
	{
		_renderer.sortingLayerName = r.sortingLayerName;
		_renderer.sortingOrder = r.sortingOrder + delta;
	}

	public bool IsOverObject(Renderer r)
	{
		// A negative CompareRenderers result is read as the fade being above r. An inactive fade
		// covers nothing.
		return IsActive && InputDispatcher.Instance.CompareRenderers(r, _renderer) < 0;
	}

	public bool IsOverObject(GameObject gameObject)
	{
		var r = gameObject.GetComponent<Renderer>();
		// Objects without a renderer are never counted as covered.
		return r != null ? IsOverObject(r) : false;
	}

	public void OnClickBegin()
	{
		ModalWindowManager.Instance.DispatchFadeClick();
		if (Pressed != null)
		{
			Pressed(this, EventArgs.Empty);
		}
	}
}
