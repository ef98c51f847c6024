/*
 * Builds a matrix from a copy of indicatorsRoot. Every HOIndicatorBuilder on this object creates
 * one indicator and parents it to the matrix, in the order GetComponents returns them.
 */
using UnityEngine;

public class HOIndicatorBuildersController : HOIndicatorMatrixBuilder 
{	
	[SerializeField] HOIndicatorMatrix indicatorsRoot;


	public override HOIndicatorMatrix GetIndicatorMatrix()
	{		
		HOIndicatorMatrix indicatorMatrix = Instantiate(indicatorsRoot, Vector3.zero, Quaternion.identity) as HOIndicatorMatrix;		
		HOIndicatorBuilder[] indicatorBuilders = GetComponents<HOIndicatorBuilder>();		
		foreach(HOIndicatorBuilder currentBuilder in indicatorBuilders)
		{
			currentBuilder.GetIndicator().SetParent(indicatorMatrix); 
		}		
		return indicatorMatrix;
	}
}
