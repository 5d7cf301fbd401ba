/*
 * Lays rows of pooled coins from the cars array ahead of the spawner on one of two lanes, or, once
 * the static startPowerup clears isRelease, counts down one second and places a single pooled
 * power-up before returning to coins. spawnCoins does one step per call: in coin mode it places
 * six coins at growing z offsets, and setCount with newSet alternates between placing rows and
 * resting. After 20 coins checkhit sets newSet, and rest calls are then counted by checkhit2 until
 * 20 clears it. Pools reuse the first inactive object and instantiate only when none is free.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class Power2Spawner : MonoBehaviour {

	public static float speed = 3f;
	public static float delayTimer = 3f;
	public static float rangeTimer = 3.5f;
	public static float rangeTimer2 = 4f;

	public static float pauseSpawnTimer = 4f;
	public static float pauseSpawnTimer2 = 4f;
	public static float pauseSpawnTimer3 = 4.5f;
	public static bool createPowers = true;

	public GameObject[] cars;
	public GameObject[] Powerup;

	private bool newSet;
	private int setCount;
	private float pauseTimer;

	private float timer;
	private float powertimer;
	private int coinNo;
	private int PowerNo;
	private static bool isRelease;

	private int rndSound;
	private int value1, value2, value3, value4;



	public List<GameObject> carPool = new List<GameObject>();
	public List<GameObject> PowerPool = new List<GameObject>();

	private float  []validChoices;
	private float addPos;
	private int numb;
	private float zPos ;


	// Use this for initialization
	void Start () {


		timer = delayTimer;
		isRelease = true;

		pauseTimer = pauseSpawnTimer;
		createPowers = true;

		powertimer = 1f;
		newSet = false;

		// Second lane: world x minus 1. The first lane uses localPosition.x.
		addPos = transform.position.x - 1f;

		// Starts at -1 so the first coin gets numb 0 and sits at the spawner's z; numb is never
		// reset, so each later row reaches further ahead.
		numb = -1;

	}
	
	// Update is called once per frame
	void Update () {
		


	}

	void spawnCoins() {

		if (createPowers == true)
		{
			if (isRelease == true)
			{

				if (newSet == false) {

				
					for (int i = 0; i < 6; i++) {

					

						numb++;
						Debug.Log ("sdf" + numb);

						// Example: the eighth coin overall has numb 7, so zPos is 24.5.
						zPos = numb * 3.5f;
							

					
						validChoices =  new float [] { transform.localPosition.x, addPos };
						float laneX = validChoices [UnityEngine.Random.Range (0, validChoices.Length)];
						Vector3 coinPosition = new Vector3 (laneX,
							transform.position.y, transform.position.z + zPos);
						InstantiateCoin (coinPosition, transform.rotation);
						setCount+= 1;
						// Reaching 20 mid-row does not stop the loop: from 18, coins 19 and 20
						// trigger the reset and the last three coins leave setCount at 4, so the
						// rest phase then lasts 16 calls.
						checkhit();

						delayTimer = UnityEngine.Random.Range(rangeTimer, rangeTimer2);
						timer = delayTimer;

						pauseSpawnTimer = UnityEngine.Random.Range(pauseSpawnTimer2, pauseSpawnTimer3);
						pauseTimer = pauseSpawnTimer;

					}

				}
				else {
					// While a set rests, each call counts; checkhit2 ends the rest after 20.
					setCount+= 1;
					checkhit2();
				}
			}
			else {
				powertimer -= Time.deltaTime;
				if (powertimer <= 0) {
					validChoices = new float[] {transform.localPosition.x, addPos };
					float laneX = validChoices [UnityEngine.Random.Range (0, validChoices.Length)];
					Vector3 powerPosition = new Vector3 (laneX,
						transform.position.y, transform.position.z);
					InstantiatePower (powerPosition, transform.rotation);
					// Returns to coin mode at once; powertimer is reset so the next startPowerup
					// again waits one second.
					isRelease = true;
					powertimer = 1f;
				}
			}
		}


	}


	bool IsCoinFree (GameObject coin)
	{
		return !coin.activeInHierarchy;
	}

	private GameObject InstantiateCoin (Vector3 position, Quaternion rotation)
	{
		GameObject coin = carPool.Find (IsCoinFree);
		if (coin) {
			coin.transform.position = position;
			coin.transform.rotation = rotation;
			coin.SetActive (true);
		} else {
			coinNo = UnityEngine.Random.Range (0, 1);
			coin = Instantiate (cars [coinNo], position, rotation);


			carPool.Add (coin);
		}

		return coin;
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
		// After 20 coins newSet blocks further rows until checkhit2 clears it.
		if (setCount == 20)
		{
			newSet = true;
			setCount = 0;
		}
	}

	void checkhit2()
	{
		if (setCount == 20)
		{
			newSet = false;
			setCount = 0;
		}

	}

	public static void startPowerup() {
		isRelease = false;

	}

	/// <summary>
	/// Destroys this spawner itself; coins and power-ups were instantiated without a parent, so
	/// they remain.
	/// </summary>
	void OnCollisionEnter(Collision col) {

		if (col.gameObject.tag == "BuildDest")
		{
			Destroy (gameObject);
		}



	}
}
