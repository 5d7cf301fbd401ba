using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Each frame drops coins in two lanes in bursts, and a power-up after startPowerup.
/// </summary>
public class PowerSpawner : MonoBehaviour {
	
	public static float delayTimer = 1f;
	/// <summary>
	/// Unset, so 0; gaps between coins fall between 0 and 0.08 seconds.
	/// </summary>
	public static float rangeTimer;
	public static float rangeTimer2 = 0.08f;

	/// <summary>
	/// The first burst waits 10 seconds; later pauses are 0.6 to 1 second.
	/// </summary>
	public static float pauseSpawnTimer = 10f;
	public static float pauseSpawnTimer2 = 0.6f;
	public static float pauseSpawnTimer3 = 1f;
	public static bool createPowers = true;

	public GameObject[] cars;
	public GameObject[] Powerup;

	private bool newSet;
	private int countBuildingHit;
	private float pauseTimer;

	private float timer;
	private float powertimer;
	private int carNo;
	private int PowerNo;
	private static bool isRelease;

	private int rndSound;
	private int value1, value2, value3, value4;

	public List<GameObject> carPool = new List<GameObject>();
	public List<GameObject> PowerPool = new List<GameObject>();
	public GameObject PosiLeft;
	public GameObject PosiRight;

	private float  []validChoices;

	// Use this for initialization
	void Start () {


		timer = delayTimer;
		isRelease = true;

		pauseTimer = pauseSpawnTimer;
		createPowers = true;

		powertimer = 1.2f;
		newSet = false;


	}
	
	// Update is called once per frame
	void Update () {
		


		if (createPowers == true)
		{
			if (isRelease == true)
			{

				if (newSet == false) {


					timer -= Time.deltaTime;
					pauseTimer -= Time.deltaTime;
					// When the pause runs out, coins come at short gaps until a burst of 20 has
					// been placed; then a new pause starts.
					if (pauseTimer <= 0)
					{
						if (timer <= 0)
						{
							// Lane x values are read from PosiLeft and PosiRight each time, so
							// moving them moves the lanes.
							validChoices =  new float [] {PosiLeft.transform.position.x, PosiRight.transform.position.x };
							float position1 = validChoices [UnityEngine.Random.Range (0, validChoices.Length)];
							Vector3 position3 = new Vector3 (position1,
								transform.position.y, transform.position.z);
							InstantiateCar (position3, Quaternion.identity);
							countBuildingHit+= 1;
							checkhit();

							delayTimer = UnityEngine.Random.Range(rangeTimer, rangeTimer2);
							timer = delayTimer;
						}

						if (newSet == true)
						{
							pauseTimer = UnityEngine.Random.Range(pauseSpawnTimer2, pauseSpawnTimer3);
						}
					}
				}

				else if (newSet == true) {
				

					timer -= Time.deltaTime;
					pauseTimer -= Time.deltaTime;
					if (pauseTimer <= 0)
					{
					if (timer <= 0)
					{
							countBuildingHit+= 1;
							checkhit2();


						
							delayTimer = UnityEngine.Random.Range(rangeTimer, rangeTimer2);
							timer = delayTimer;
					}

						if (newSet == false)
						{
							pauseTimer = UnityEngine.Random.Range(pauseSpawnTimer2, pauseSpawnTimer3);
						}
					}	
				}
			}

			else {
				// The power-up comes 1.2 seconds after startPowerup, after which coin spawning
				// resumes.
				powertimer -= Time.deltaTime;
				if (powertimer <= 0) {
					validChoices = new float[] {PosiLeft.transform.position.x, PosiRight.transform.position.x };
					float position1 = validChoices [UnityEngine.Random.Range (0, validChoices.Length)];
					Vector3 position3 = new Vector3 (position1,
						transform.position.y, transform.position.z);
					InstantiatePower (position3, Quaternion.identity);
					isRelease = true;
					powertimer = 1.2f;
				}
			}
		}


	}


	bool IsCarFree (GameObject car)
	{
		return !car.activeInHierarchy;
	}

	private GameObject InstantiateCar (Vector3 position, Quaternion rotation)
	{
		GameObject car = carPool.Find (IsCarFree);
		if (car) {
			car.transform.position = position;
			car.transform.rotation = rotation;
			car.SetActive (true);
		} else {
			// Always 0, so only cars[0] is used.
			carNo = UnityEngine.Random.Range (0, 1);
			car = Instantiate (cars [carNo], position, rotation);


			carPool.Add (car);
		}

		return car;
	}


	bool IsPowerFree (GameObject power)
	{
		return !power.activeInHierarchy;
	}

	private GameObject InstantiatePower (Vector3 position, Quaternion rotation)
	{
		GameObject power = PowerPool.Find (IsPowerFree);
		if (power) {
			power.transform.position = position;
			power.transform.rotation = rotation;
			power.SetActive (true);
		} else {
			PowerNo = UnityEngine.Random.Range (0, 1);
			power = Instantiate (Powerup [PowerNo], position, rotation);
			PowerPool.Add (power);
		}

		return power;
	}





	void checkhit()
	{
		if (countBuildingHit == 20)
		{
			newSet = true;
			countBuildingHit = 0;
		}
	}

	void checkhit2()
	{
		if (countBuildingHit == 20)
		{
			newSet = false;
			countBuildingHit = 0;
		}

	}

	public static void startPowerup() {
		isRelease = false;

	}
}
