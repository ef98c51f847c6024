/*
 * Follows a cubic Bézier curve from startValue to finalValue, with control points offset from each
 * end by the handle deltas. Launch stores the points, so the values and handles must be set before
 * it is called.
 */
using UnityEngine;

namespace ObjectsExtensionMethods
{
	public class BezierMover : Mover
	{
		float x0;
		float y0;
		float x1;
		float y1;
		float xH0;
		float yH0;
		float xH1;
		float yH1;

		public Vector2 delta0Handle = new Vector2(0, 0);
		public Vector2 delta1Handle = new Vector2(0, 0);
		
		
		/// <summary>
		/// The handles are offsets from their own end points, so zero deltas put each control point
		/// on its end.
		/// </summary>
		public override void Launch()
		{
			x0 = startValue.x;
			y0 = startValue.y;
			x1 = finalValue.x;
			y1 = finalValue.y;
			
			xH0 = x0 + delta0Handle.x;
			yH0 = y0 + delta0Handle.y;
			xH1 = x1 + delta1Handle.x;
			yH1 = y1 + delta1Handle.y;
			
			base.Launch();
		}
		
		
		/// <summary>
		/// Bernstein weights (1-t)³, 3t(1-t)², 3t²(1-t) and t³. For example, x0=0, x1=8, zero
		/// handles and t=0.5 give 0.375·8+0.125·8=4. When t passes 1, Mover's clamp replaces the
		/// result with finalValue.
		/// </summary>
		protected override void RecalcValue()
		{
			float t = changingTime / requiredTime;
			float invT = 1 - t;
			float t2 = t * t;
			float invT2 = invT * invT;
			float invT3 = invT2 * invT;
			float coef2 = 3 * t * invT2;
			float coef3 = 3 * t2 * invT;
			float t3 = t2 * t;
			
			float x = invT3 * x0 + coef2 * xH0 + coef3 * xH1 + t3 * x1;
			float y = invT3 * y0 + coef2 * yH0 + coef3 * yH1 + t3 * y1;
			
			Value = new Vector2(x, y);
		}
	}
}
