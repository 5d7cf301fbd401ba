using UnityEngine;

/// <summary>
/// busStopSpawner is a one-shot request: BusStopSpawner places one stop and lowers it.
/// </summary>
public class RoadManager : MonoBehaviour
{
	public static bool busStopSpawner;
}
