/*
 * Moves this object horizontally so it sits the given distance left of the first generated
 * character's cursor position, then disables itself so the move happens once.
 */
using UnityEngine;
using UnityEngine.UI;


public class PositionBeforeUIText : MonoBehaviour {

	[SerializeField]
	private Text UIText;

	[SerializeField]
	private float distance;

	void Update() {
		UICharInfo[] charsArray = UIText.cachedTextGenerator.GetCharactersArray();
		// No characters have been generated yet, so the component stays enabled and tries again
		// next frame.
		if (charsArray.Length == 0)
			return;

		Vector2 pos = charsArray[0].cursorPos;
		transform.localPosition = new Vector3(pos.x - distance, transform.localPosition.y, transform.localPosition.z);
		enabled = false;
	}
}
