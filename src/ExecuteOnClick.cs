/*
 * On OnClickBegin, runs SingleAction.ExecuteHolder on the configured playersObject.
 */
using UnityEngine;

public class ExecuteOnClick : MonoBehaviour {

	[SerializeField]
	private GameObject playersObject;

	void OnClickBegin()
	{
		SingleAction.ExecuteHolder( playersObject );
	}
}
