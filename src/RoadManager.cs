using UnityEngine;

/// <summary>
/// busStopSpawner is BusStopSpawner.createBusStop under another name: one request for one stop,
/// raised by startBusStop, lowered by destroyBusStopSpawner or by the spawner once it places the stop.
/// </summary>
public class RoadManager : MonoBehaviour
{
	public static bool busStopSpawner
	{
		get { return BusStopSpawner.createBusStop; }
		set { BusStopSpawner.createBusStop = value; }
	}
}
