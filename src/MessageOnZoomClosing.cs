/*
 * Sends the configured message, by default OnClickBegin, when a zoom closes.
 */
using UnityEngine;

public class MessageOnZoomClosing : MonoBehaviour  {
	[SerializeField]	string message = "OnClickBegin";
	
	void OnZoomClosing() {
		SendMessage(message);
	}
}
