/*
 * Moves a pointer back and forth along its local x axis with a sine wave, leaving y and z
 * untouched. startTime offsets the phase and timeMultiplier sets the speed.
 */
using UnityEngine;

public class PointerAnimation : MonoBehaviour
{
	[SerializeField]
	private Transform pointer;
	[SerializeField]
	private float baseLocalPosition;
	[SerializeField]
	private float movingDistance = -0.4f;
	[SerializeField]
	public float startTime;
	[SerializeField]
	public float timeMultiplier = 4;

	private float lifeTime;

	public Transform Pointer { get { return pointer; } }

	public float BaseLocalPosition
	{
		get { return baseLocalPosition; }
		set { baseLocalPosition = value; }
	}

	public float MovingDistance
	{
		get { return movingDistance; }
		set { movingDistance = value; }
	}

	private void Start()
	{
		lifeTime = startTime;

		Pointer.localPosition = new Vector3(BaseLocalPosition,
			Pointer.localPosition.y,
			Pointer.localPosition.z);
	}

	private void Update()
	{
		lifeTime += Time.deltaTime;

		var oldLocalPosition = Pointer.localPosition;
		// (sin + 1) / 2 maps the wave to 0..1, so x swings between BaseLocalPosition and
		// BaseLocalPosition + MovingDistance. With the defaults it moves up to 0.4 toward negative
		// x, one cycle every 2π/4 ≈ 1.57 s.
		Pointer.localPosition = new Vector3(
			BaseLocalPosition + (Mathf.Sin(lifeTime * timeMultiplier) + 1) / 2 * MovingDistance,
			oldLocalPosition.y,
			oldLocalPosition.z);
	}
}
