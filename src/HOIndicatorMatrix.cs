/*
 * Root object that holds indicators and can destroy itself.
 */
using UnityEngine;

public class HOIndicatorMatrix : MonoBehaviour {

	public void Destroy()
	{
		Destroy(this.gameObject);
	}
}
