/*
 * Scales the transform's x and y in a straight line from startValue to finalValue over
 * requiredTime, with z fixed at 1, and calls Finish when the end is reached.
 */
using UnityEngine;

namespace ObjectsExtensionMethods
{
	public class Scaler : Changer
	{
		public Vector2 Value;
		public Vector2 startValue;
		public Vector2 finalValue;
		
		
		void Update () 
		{
			changingTime += Time.deltaTime;
			
			// For example, start (1,1), final (2,2), requiredTime 1 and changingTime 0.25 give
			// (1.25,1.25).
			Value = startValue + (finalValue - startValue) * changingTime / requiredTime;
			
			// если уже прошло время
			if (changingTime >= requiredTime)
			{
				Value = finalValue;
			}
			
			// set Value
			transform.localScale = new Vector3(Value.x, Value.y, 1);
			
			// если конечное значение достигнуто
			if (Value == finalValue)
			{
				Finish();
			}
		}
	}
}
