/*
 * Places pooled potholes at the spawner's transform and, while the static ShowPolice flag is set,
 * counts down to one pooled police car. SpawnPotholes does one step per call; Start calls it once.
 * Outside police mode it cycles through 40 calls that each place a pothole and 30 that place none,
 * with setCount and newSet tracking the phase through checkhit and checkhit2. Both pools reuse the
 * first inactive object and instantiate only when none is free. The static createPotholes gates
 * all of it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;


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
		private float[] validChoices = {1.79f, 1.47f};

		private bool newSet;
		public float Angle;
		private int setCount;

		public static float speed2 = 3f;
		/// <summary>
		/// Static, so stopPotholes and startBuildings switch every instance; Start sets it back to
		/// true.
		/// </summary>
		private static bool createPotholes = true;


		// Use this for initialization
		void Start()
		{

			timer = delayTimer;
			timer2 = delayTimer2;
			newBuildingTimer = newBuildingsDelayTimer;
	
			newSet = false;
			createPotholes = true;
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

			if (createPotholes == true )
			{
				if (ShowPolice == false)
				{
					if (newSet == false) { 
				
					InstantiatePothole (transform.position, transform.rotation);
						setCount+= 1;
						checkhit();


						
					

					}
					else {
					
						setCount+= 1;
						checkhit2();
					
					}




				}

				else  {
	
					// The countdown advances only when SpawnPotholes is called, by that frame's
					// deltaTime; afterwards it waits 30 and ShowPolice is cleared, so each police
					// car needs the flag set again.
					Policetimer -= Time.deltaTime;
					if (Policetimer <= 0)
					{
						// Lane x is fixed at 2.2 world units; y and z follow the spawner.
						Vector3 policePosition = new Vector3(2.2f,
							transform.position.y, transform.position.z );
						InstantiatePolice (policePosition, transform.rotation);
						Policetimer = 30;
						ShowPolice = false;
					}
				}
			}




		}

	void checkhit() {
		if (setCount == 40) {
			newSet = true;
			setCount = 0;
		}


	}

	void checkhit2() {
		if (setCount == 30) {
			newSet = false;
			setCount = 0;
		}

	}

		bool IsPotholeFree(GameObject pothole)
		{
			return !pothole.activeInHierarchy;
		}

		private GameObject InstantiatePothole(Vector3 position, Quaternion rotation)
		{


			GameObject pothole = potholePool.Find(IsPotholeFree);
			if (pothole)
			{
				pothole.transform.position = position;
				pothole.transform.rotation = rotation;
				pothole.SetActive(true);
			}
			else
			{
				// Integer Range(0, 2) yields 0 or 1, so the potholes array needs at least two
				// prefabs.
				buildNo = UnityEngine.Random.Range(0, 2);
				// A new pothole takes the rotation passed in, as a reused one does.
				pothole = Instantiate(potholes[buildNo], position, rotation);

				potholePool.Add(pothole);
			}

			return pothole;
		}

		private void DestroyCar(GameObject car)
		{
			car.SetActive(false);
		}


		bool IsPoliceFree(GameObject police)
		{
			return !police.activeInHierarchy;
		}

		private GameObject InstantiatePolice (Vector3 position, Quaternion rotation)
		{


			GameObject car = PolicePool.Find(IsPoliceFree);
			if (car)
			{
				car.transform.position = position;
				car.transform.rotation = rotation;
				car.SetActive(true);
			}
			else
			{
				// Integer Range(0, 1) yields 0, so new police cars copy Police[0].
				PoliceNo = UnityEngine.Random.Range(0, 1);
				car = Instantiate(Police[PoliceNo], position, rotation);

				PolicePool.Add(car);
			}

			return car;
		}

		public static void stopPotholes() {
			createPotholes = false;

		}

		public static void startBuildings() {
			createPotholes = true;

		}


	}
