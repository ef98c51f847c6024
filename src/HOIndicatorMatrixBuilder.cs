/*
 * Base for components that create a whole indicator matrix.
 */
using UnityEngine;

public abstract class HOIndicatorMatrixBuilder : MonoBehaviour 
{
	public abstract HOIndicatorMatrix GetIndicatorMatrix();
}
