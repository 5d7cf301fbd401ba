using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;


	/// <summary>
	/// Places potholes from a pool, and police cars instead while ShowPolice is set.
	/// </summary>
	public class PotholeSpawner : MonoBehaviour
	{

		public GameObject[] potholes;
		public GameObject[] Police;
		public List<GameObject> potholePool = new List<GameObject>();
		public List<GameObject> PolicePool = new List<GameObject>();
		private float timer;
		private float Policetimer;
		private float newBuildingTimer;
		private int buildNo;
		private int PoliceNo;
		private float timer2;
		private int buildNo2;
		public static bool ShowPolice;


		private float delayTimer = 0.2f;
		private float newBuildingsDelayTimer = 10f;
		private float delayTimer2 = 1f;
		/// <summary>
		/// Not read anywhere in this class.
		/// </summary>
		private float[] validChoices = {1.79f, 1.47f};

		private bool newSet;
		public float Angle;
		private int countBuildingHit;

		public static float speed2 = 3f;
		private static bool createBuildings = true;


		// Use this for initialization
		void Start()
		{

			timer = delayTimer;
			timer2 = delayTimer2;
			newBuildingTimer = newBuildingsDelayTimer;
	
			newSet = false;
			createBuildings = true;
			ShowPolice = false;

			Policetimer = 5f;
			SpawnPotholes();

		}

		// Update is called once per frame
		void Update()
		{
		





		}

		public void SpawnPotholes()
		{

			// Nothing here happens after stopPotholes until startBuildings is called.
			if (createBuildings == true )
			{
				if (ShowPolice == false)
				{
					// Spawns alternate in sets: 40 calls that place a pothole, then 30 that only
					// count.
					if (newSet == false) { 
				
					InstantiateCar (transform.position, transform.rotation);
						countBuildingHit+= 1;
						checkhit();


						
					

					}
					else {
					
						countBuildingHit+= 1;
						checkhit2();
					
					}




				}

				else  {
	
					// Uses Time.deltaTime, so the wait advances only when this method is called on
					// a frame.
					Policetimer -= Time.deltaTime;
					if (Policetimer <= 0)
					{
						// X is fixed at 2.2 in world space rather than taken from the spawner.
						Vector3 position1 = new Vector3(2.2f,
							transform.position.y, transform.position.z );
						InstantiatePolice (position1, transform.rotation);
						// After one police spawn the next wait is 30 seconds, and ShowPolice is
						// cleared at once.
						Policetimer = 30;
						ShowPolice = false;
					}
				}
			}




		}

	void checkhit() {
		// Equality test relies on the counter moving up by one, from 0 to 40 exactly.
		if (countBuildingHit == 40) {
			newSet = true;
			countBuildingHit = 0;
		}


	}

	void checkhit2() {
		if (countBuildingHit == 30) {
			newSet = false;
			countBuildingHit = 0;
		}

	}

		bool IsCarFree(GameObject car)
		{
			return !car.activeInHierarchy;
		}

		private GameObject InstantiateCar(Vector3 position, Quaternion rotation)
		{


			GameObject car = potholePool.Find(IsCarFree);
			if (car)
			{
				car.transform.position = position;
				car.transform.rotation = rotation;
				car.SetActive(true);
			}
			else
			{
				// Picks index 0 or 1, so potholes needs at least two entries.
				buildNo = UnityEngine.Random.Range(0, 2);
				// A new pothole takes the rotation passed in, as a reused one does.
				car = Instantiate(potholes[buildNo], position, rotation);

				potholePool.Add(car);
			}

			return car;
		}

		private void DestroyCar(GameObject car)
		{
			car.SetActive(false);
		}


		bool IsCarFree2(GameObject car)
		{
			return !car.activeInHierarchy;
		}

		private GameObject InstantiatePolice (Vector3 position, Quaternion rotation)
		{


			GameObject car = PolicePool.Find(IsCarFree2);
			if (car)
			{
				car.transform.position = position;
				car.transform.rotation = rotation;
				car.SetActive(true);
			}
			else
			{
				// Random.Range(0, 1) always returns 0.
				PoliceNo = UnityEngine.Random.Range(0, 1);
				car = Instantiate(Police[PoliceNo], position, rotation);

				PolicePool.Add(car);
			}

			return car;
		}

		public static void stopPotholes() {
			createBuildings = false;

		}

		public static void startBuildings() {
			createBuildings = true;

		}


	}
