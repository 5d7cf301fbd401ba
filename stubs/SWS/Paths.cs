// Small working replacement for the SWS waypoint-path library, which is not here: named paths of
// waypoints, and a walker that follows one.
using System.Collections.Generic;
using UnityEngine;

namespace SWS
{
	public static class WaypointManager
	{
		public static readonly Dictionary<string, PathManager> Paths = new Dictionary<string, PathManager>();
	}

	// Enters itself in WaypointManager.Paths under its object's name.
	public class PathManager : MonoBehaviour
	{
		public Transform[] waypoints;

		void Awake ()
		{
			WaypointManager.Paths[gameObject.name] = this;
		}
	}

	// From where the object stands it moves straight to waypoint startPoint, then to each next one,
	// at speed units a second, and stops at the last.
	public class splineMove : MonoBehaviour
	{
		public int startPoint;
		public float speed = 5;
		PathManager path;
		int next;

		public void SetPath (PathManager newPath)
		{
			path = newPath;
			next = startPoint;
		}

		void Update ()
		{
			float step = speed * Time.deltaTime;
			while (path != null && next < path.waypoints.Length && step > 0)
			{
				Vector3 to = path.waypoints[next].position - transform.position;
				if (to.magnitude > step)
				{
					transform.position += to * (step / to.magnitude);
					return;
				}
				transform.position = path.waypoints[next].position;
				step -= to.magnitude;
				next++;
			}
		}
	}
}
