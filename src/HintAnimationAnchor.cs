/*
 * A marker component; HintAnimation plays one animation at each marked object.
 */
using UnityEngine;

public class HintAnimationAnchor : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
}
