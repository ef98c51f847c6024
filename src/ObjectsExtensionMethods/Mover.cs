/*
 * Moves the transform in a straight line from startValue to finalValue over requiredTime, in world
 * or local space, and calls Finish when the end is reached.
 */
using UnityEngine;

namespace ObjectsExtensionMethods
{
	public class Mover : Changer
	{
		public Vector2 Value;
		public Vector2 startValue;
		public Vector2 finalValue;

		public bool worldSpace;
		
		
		protected virtual void RecalcValue()
		{
			// For example, start (0,0), final (10,0), requiredTime 2 and changingTime 0.5 give
			// (2.5,0).
			Value = startValue + (finalValue - startValue) * changingTime / requiredTime;
		}
		
		
		void Update () 
		{
			changingTime += Time.deltaTime;
			
			RecalcValue();
			
			// если уже прошло время
			if (changingTime >= requiredTime)
			{
				Value = finalValue;
			}
			
			// set Value
			if (worldSpace)
			{
				// A Vector2 converts to a Vector3 with z set to 0, so the transform's z becomes 0.
				transform.position = Value;
			}
			else
			{
				transform.localPosition = Value;
			}
			
			// если конечное значение достигнуто
			if (Value == finalValue)
			{
				Finish();
			}
		}
	}

}
