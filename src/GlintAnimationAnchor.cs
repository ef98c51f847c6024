/*
 * Empty marker component whose Start method does nothing.
 */
using UnityEngine;

public class GlintAnimationAnchor : MonoBehaviour
{
	void Start () {
	
	}
	
}
