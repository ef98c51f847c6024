/*
 * Samples a straight, quadratic or cubic Bézier curve into a list of points. Start picks the
 * degree from which control transforms are assigned, copies their positions into p0 to p3, and
 * fills waypoints with steps points at evenly spaced t. The positions are stored as Vector2, so z
 * is dropped.
 */
using System.Collections.Generic;
using UnityEngine;

public class Bezier : MonoBehaviour {
	public Transform firstPoint;
	public Transform lastPoint;
	public Transform secondPoint;
	public Transform thirdPoint;

	public int steps = 20;

	public List<Vector3> waypoints = new List<Vector3>();

	int bezierType;
	public int BezierType {
		get { return bezierType; }
		private set { bezierType = value; }
	}

	Vector2 p0;
	Vector2 p1;
	Vector2 p2;
	Vector2 p3;

	public void Start () {
		InitBezier();
		CalculateBezier();
	}

	void InitBezier () {
		// thirdPoint is checked first, so a cubic curve is built whenever it is set, and
		// secondPoint must then be set as well.
		if (thirdPoint != null) {
			p0 = firstPoint.position;
			p1 = secondPoint.position;
			p2 = thirdPoint.position;
			p3 = lastPoint.position;
			bezierType = 3;
		}
		else if (secondPoint != null) {
			p0 = firstPoint.position;
			p1 = secondPoint.position;
			p2 = lastPoint.position;
			bezierType = 2;
		}
		else {
			p0 = firstPoint.position;
			p1 = lastPoint.position;
			bezierType = 1;
		}
	}
	
	void CalculateBezier () {
		waypoints.Clear();
		
		if (bezierType == 1) {
			LinearBezier();
		}
		if (bezierType == 2) {
			QuadraticBezier();
		}
		if (bezierType == 3) {
			CubicBezier();
		}
		
	}

	void LinearBezier () {
		for (int step = 0; step < steps; step++) {
			// t runs from 0 to 1 inclusive; with steps = 20, step 19 gives 19 / 19 = 1, so the
			// last waypoint is the end point.
			float t = step / (steps - 1f);
			waypoints.Add(p0 + t*(p1 - p0));
		}
	}
	
	void QuadraticBezier () {
		for (int step = 0; step < steps; step++) {
			float t = step / (steps - 1f);
			waypoints.Add((1-t)*(1-t)*p0 + 2*(1 - t) * t * p1 + t*t*p2);
		}
	}
	
	void CubicBezier () {
		for (int step = 0; step < steps; step++) {
			float t = step / (steps - 1f);
			waypoints.Add((1 - t) * (1 - t) * (1 - t) * p0 + 3 * (1 - t) * (1 - t) * t * p1 + 3 * (1 - t) * t * t * p2 + t * t * t * p3);
		}
	}
}
