/*
 * Places a pooled bus stop at this object's position and rotation whenever RoadManager raises its
 * static busStopSpawner flag, then clears that flag. An inactive pool member is reused first, and
 * a new instance is made and pooled only when none is free.
 */
using UnityEngine;
using System.Collections.Generic;

public class BusStopSpawner : MonoBehaviour {
	
	public GameObject[] BusStops;
	public List<GameObject> BusStopsPool = new List<GameObject> ();
	float delayTimer;
	float timer;
	int buildNo;
	bool newSet;
	
	int count;
	int countBuildingHit;
	int ArrayNumber;
    public static bool createBusStop;
	
	void Start () {
		timer = 0f;
		newSet = false;
		createBusStop = false;
		ArrayNumber = -1;
		count = 0;
		
	}
	
	void Update () {

        if (RoadManager.busStopSpawner == true)
        {
			count++;
			BusStop();
			RoadManager.busStopSpawner = false;
		}

	}
	
	void BusStop()
	{
		// The flag is still true here because Update clears it only after this call returns.
		if(RoadManager.busStopSpawner == true)
		{
			InstantiateBusStop (transform.position, transform.rotation);
		}
	}

	bool IsBusStopFree (GameObject busStop)
	{
		return !busStop.activeInHierarchy;
	}
	
	GameObject InstantiateBusStop (Vector3 position, Quaternion rotation)
	{
		var busStop = BusStopsPool.Find (IsBusStopFree);
		
		if (busStop) {
			busStop.transform.position = position;
			busStop.transform.rotation= rotation;
			busStop.SetActive (true);
			
		} else {
			// Random.Range with integer bounds 0 and 0 returns 0, so the first prefab is always
			// used.
			buildNo = Random.Range (0, 0);
			busStop = Instantiate (BusStops [buildNo], position, rotation);
			BusStopsPool.Add (busStop);
		}
		
		return busStop;
	}
	
	void DestroyCar (GameObject car)
	{
		car.SetActive (false);
	}

    public static void startBusStop()
	{
       createBusStop = true;
	}

    public static void destroyBusStopSpawner()
	{
        createBusStop = false;
        Debug.Log("Set busstop false");
	}
}
