/*
 * Counts this object's entries into colliders tagged SpawnCarsTrigger and, on the fifth and ninth
 * entry, arms a wave that FixedUpdate runs by counting down a timer and then placing a police car
 * at the spawner on waypoint path PL5 or PL9. Cars are pooled: InstantiateCar reactivates an
 * inactive car from PolicePool or instantiates and adds a new one. spawnCount is shared by both
 * waves and never reset, so the first wave stops after one car and the second after one more. The
 * spawn delays come from static fields, which every instance shares.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;

public class PoliceSpawner : MonoBehaviour
{
	public GameObject[] Police;

	public static bool createTrees = true;

	/// <summary>
	/// Countdown to the next car; Start seeds it from delayTimer and each spawn refreshes it, so
	/// between waves it keeps the leftover delay.
	/// </summary>
	private float timer;
	private int buildNo;
	private int carNo;
	private bool newSet;
	/// <summary>
	/// Number of entries into SpawnCarsTrigger colliders; FixedUpdate acts only at exactly 5 or 9,
	/// so any other count leaves spawning idle.
	/// </summary>
	private int count;


	public List<GameObject> PolicePool = new List<GameObject>();

	private int spawnCount;
	private int countBuildingHit;

	public static float delayTimer = 1.8f;
	public static float rangeTimer = 1.8f;
	public static float rangeTimer2 = 2f;

	public static float pauseSpawnTimer = 5f;
	public static float pauseSpawnTimer2 = 1.5f;
	public static float pauseSpawnTimer3 = 2.5f;

	private bool StartSpawnCars;



	// Use this for initialization
	void Start()
	{
		spawnCount = 0;
		timer = delayTimer;
		newSet = false;
		createTrees = true;
		StartSpawnCars = false;
	}

	// Update is called once per frame
	void Update()
	{

	}

	/// <summary>
	/// Inside FixedUpdate, Time.deltaTime gives the fixed step, so the countdown runs at physics
	/// rate.
	/// </summary>
	void FixedUpdate()
	{


		if (count == 5 && StartSpawnCars == true)
		{
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				GameObject car = InstantiateCar(transform.position, Quaternion.identity);
				car.GetComponent<SWS.splineMove>().startPoint = 1;
				car.GetComponent<SWS.splineMove>().SetPath(SWS.WaypointManager.Paths["PL5"]);
				spawnCount++;

				delayTimer = UnityEngine.Random.Range(rangeTimer, rangeTimer2);
				timer = delayTimer;
			}

			// Each spawn raises spawnCount; the first wave ends after one car.
			if (spawnCount >= 1)
			{
				StartSpawnCars = false;
			}


		}

		// Runs only while count is exactly 9; the second wave ends at two cars in all.
		if (count == 9 && StartSpawnCars == true)
		{
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				GameObject car = InstantiateCar(transform.position, Quaternion.identity);
				car.GetComponent<SWS.splineMove>().startPoint = 1;
				car.GetComponent<SWS.splineMove>().SetPath(SWS.WaypointManager.Paths["PL9"]);
				spawnCount++;

				delayTimer = UnityEngine.Random.Range(rangeTimer, rangeTimer2);
				timer = delayTimer;
			}

			if (spawnCount >= 2)
			{
				StartSpawnCars = false;
			}


		}




	}


	bool IsCarFree(GameObject car)
	{
		return !car.activeInHierarchy;
	}

	private GameObject InstantiateCar(Vector3 position, Quaternion rotation)
	{
		GameObject car = PolicePool.Find(IsCarFree);
		if (car)
		{
			car.transform.position = position;
			car.transform.rotation = rotation;
			car.SetActive(true);
		}
		else
		{
			// Integer Random.Range excludes its upper bound, so this yields 0 and every new car is
			// a copy of Police[0].
			buildNo = UnityEngine.Random.Range(0, 1);
			car = Instantiate(Police[buildNo], position, rotation);
			PolicePool.Add(car);
		}

		return car;
	}

	private void DestroyCar(GameObject car)
	{
		car.SetActive(false);
	}
	void OnTriggerEnter(Collider col)
	{

		if (col.gameObject.tag == "SpawnCarsTrigger")
		{
			count++;
			checkTriggerHit();
		}
	}

	/// <summary>
	/// Arms spawning at counts 5 and 9, the two counts FixedUpdate reacts to.
	/// </summary>
	void checkTriggerHit() {

		if (count == 5) {

			count = 5;
			StartSpawnCars = true;
		
		}

		if (count == 9) {
			
			count = 9;
			StartSpawnCars = true;

		}
	}


}
