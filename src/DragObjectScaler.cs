/*
 * Tweens the drag object's scale at each drag stage (pick-up, start of return, arrival home and
 * drop), each with its own target size and duration.
 */
using UnityEngine;
using GameLogic;
using ObjectsExtensionMethods;

public class DragObjectScaler : MonoBehaviour 
{
	[SerializeField] private Vector3 onTakeScale = new Vector2(1, 1);
	[SerializeField] private float takeScaleTime = 0.2f;

	[SerializeField] private Vector2 onReturningScale = new Vector3(0.5f, 0.5f);
	[SerializeField] private float returningScaleTime = 0.2f;

	[SerializeField] private Vector2 onReturnToHomeScale = new Vector3(0.5f, 0.5f);
	[SerializeField] private float onReturnToHomeTime = 0.2f;

	[SerializeField] private Vector2 onDropScale = new Vector3(0.5f, 0.5f);
	[SerializeField] private float onDropTime = 0.2f;


	public void OnTake()
	{
		// onTakeScale is stored as a Vector3, and the cast keeps only x and y for ScaleTo.
		this.ScaleTo((Vector2)onTakeScale, takeScaleTime);

	}

	public void OnStartReturning()
	{
		this.ScaleTo(onReturningScale, returningScaleTime);
	}

	public void OnReturnToHome()
	{
		this.ScaleTo(onReturnToHomeScale, onReturnToHomeTime);
	}

	public void OnDrop()
	{
		this.ScaleTo(onDropScale, onDropTime);
	}
}
