/*
 * Shows one localized dialog bubble while this object has focus: focus-in creates it at once or
 * after delay seconds, and focus-out cancels a pending creation and destroys the current bubble.
 */
using System.Collections;
using UnityEngine;

public class DialogBubbleArea : MonoBehaviour
{
	//
	// Fields
	//
	[SerializeField]
	private string textKey;
	[SerializeField]
	private DialogBubble dialogBubblePrefab;
	[SerializeField]
	private Transform dialogBubbleAnchor;
	private DialogBubble InstantiatedPrefab;
	[SerializeField]
	private float delay = 0.3f;

	//
	// Properties
	//
	public string TextKey
	{
		get { return this.textKey; }
		set { this.textKey = value; }
	}

	//
	// Methods
	//
	private void OnFocusIn()
	{
		if( this.delay == 0.0f)
			this.CreatePrefabBubble();
		else
			this.StartCoroutine( this.ShowBubbleCoroutine() );
	}

	private void CreatePrefabBubble()
	{
		// Guards against duplicates when focus-in repeats or several delayed coroutines finish.
		if( this.InstantiatedPrefab != null )
			return;

		this.InstantiatedPrefab = Instantiate( this.dialogBubblePrefab );
		this.InstantiatedPrefab.Text = GameStrings.Instance.GetString( this.textKey.Trim() );
		// Parents under the anchor if one is set, else under this object, then zeroes the local
		// position so the bubble sits at the parent's origin.
		this.InstantiatedPrefab.transform.SetParent(this.dialogBubbleAnchor != null ? (Transform) this.dialogBubbleAnchor : this.transform);
		this.InstantiatedPrefab.transform.localPosition = Vector3.zero;
	}

	private IEnumerator ShowBubbleCoroutine()
	{
		yield return new WaitForSeconds( this.delay );
		this.CreatePrefabBubble();
	}

	private void OnFocusOut()
	{
		// Stops a still-waiting ShowBubbleCoroutine so no bubble appears after focus is lost.
		StopAllCoroutines();
		if( this.InstantiatedPrefab == null )
			return;

		this.InstantiatedPrefab.Destroy();
		this.InstantiatedPrefab = null;
	}
}
