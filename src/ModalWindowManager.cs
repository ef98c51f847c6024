/*
 * Tracks enabled modal windows and keeps the single Fade sorted just below the topmost one. Each
 * add or remove picks the top window by sorting layer rank and then sorting order. It then shows
 * the fade with the default or window-specific parameters, five orders below that window, or hides
 * the fade when no windows remain. The cached top window also receives fade taps.
 */
using System.Collections.Generic;
using UnityEngine;

public class ModalWindowManager
{
	private ModalWindowManager()
	{
	}

	/// <summary>
	/// The instance is created eagerly, and the private constructor keeps it the only one.
	/// </summary>
	private static readonly ModalWindowManager instance = new ModalWindowManager();

	public static ModalWindowManager Instance { get { return instance; } }

	ModalWindow topWindow;
	List<ModalWindow> windows = new List<ModalWindow>();

	public void UpdateFadeState()
	{
		var fade = Fade.Instance;
		// Without a fade in the scene, topWindow is left unchanged as well.
		if (fade == null)
		{
            return;
		}

        topWindow = FindTopModalWindow();

		if (topWindow)
		{
			// SetVisible runs first and FadeTo then overrides its target, so a window with custom
			// parameters ends at its own opacity and time.
			fade.SetVisible(true);
			if (topWindow.UseCustomFadeParameters)
			{
				fade.FadeTo(topWindow.CustomFadeOpacity, topWindow.CustomFadeTime);
			}
			fade.PlaceAtSpriteRenderer(topWindow.GetComponent<SpriteRenderer>(), -5);
		}
		else
		{
			fade.SetVisible(false);
		}
	}

	private ModalWindow FindTopModalWindow()
	{
		if (windows.Count == 0)
		{
			return null;
		}

		// Starting at -1 lets any layer rank and order of 0 or more win. For example, A (rank 2,
		// order 5) loses to B (rank 2, order 9), and C (rank 3, order 0) beats both. On a tie, the
		// earlier window in the list stays on top.
		int maxOrderLayer = -1;
		int maxOrderInLayer = -1;
		ModalWindow result = null;

		foreach (var window in windows)
		{
			var sr = window.GetComponent<SpriteRenderer>();
			var layer = InputDispatcher.sortingLayerOrdersDict[sr.sortingLayerName];
			var order = sr.sortingOrder;
			if (layer > maxOrderLayer)
			{
				maxOrderLayer = layer;
				maxOrderInLayer = order;
				result = window;
			}
			else if (maxOrderLayer == layer && order > maxOrderInLayer)
			{
				maxOrderInLayer = order;
				result = window;
			}
		}

		return result;
	}

	public void Add(ModalWindow window)
	{
		windows.Add(window);
		UpdateFadeState();
	}

	public void Remove(ModalWindow window)
	{
		windows.Remove(window);
		UpdateFadeState();
	}

	public void DispatchFadeClick()
	{
        if (topWindow)
		{
            topWindow.DispatchFadeClick();
		}
	}
}
