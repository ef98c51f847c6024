/*
 * Registers itself with ModalWindowManager while enabled and leaves when disabled, so the
 * manager's list matches the windows currently enabled. A window can carry its own fade opacity
 * and time, which the manager uses when it is the top window. Fade taps are relayed to every
 * IFadeClickListener on the same object.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof (SpriteRenderer))]
public class ModalWindow : MonoBehaviour
{
    [SerializeField]
    private bool useCustomFadeParameters;
    [SerializeField]
    private float customFadeOpacity = 0.7f;
    [SerializeField]
    private float customFadeTime = 0.5f;//s

    public bool UseCustomFadeParameters
    {
        get { return useCustomFadeParameters; }
    }

    public float CustomFadeOpacity
    {
        get { return customFadeOpacity; }
    }

    public float CustomFadeTime
    {
        get { return customFadeTime; }
    }

	private void OnEnable()
    {
		ModalWindowManager.Instance.Add(this);
    }

	private void Start()
	{
		// This second refresh runs after every OnEnable in the same load, so the fade also
		// accounts for windows that registered later.
		ModalWindowManager.Instance.UpdateFadeState();
	}

    private void OnDisable()
    {
		ModalWindowManager.Instance.Remove(this);
    }

	public void DispatchFadeClick()
	{
		foreach (var fadeClickListener in GetComponents<IFadeClickListener>())
		{
            fadeClickListener.OnFadeClick();
		}
	}
}
