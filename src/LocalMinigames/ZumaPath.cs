/*
 * Joins several Bezier segments into one waypoint list in array order, recomputing each segment by
 * calling its Start again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LocalMinigames
{
	public class ZumaPath : MonoBehaviour
	{
		public Bezier[] path;
		
		public List<Vector3> waypoints = new List<Vector3>();
		
		public void CalculateWaypoints()
		{
			waypoints.Clear();
			for (int i = 0; i < path.Length; i++)
			{
				path[i].Start();
				waypoints.AddRange(path[i].waypoints);
			}
		}
	}
}
