/*
 * Each frame, either places pooled coins from the cars array in bursts, or, after the static
 * startPowerup clears isRelease, places one pooled power-up after 1.2 seconds and switches back.
 * Objects go on one of two lanes, the world x of PosiLeft or PosiRight, at the spawner's y and z
 * with no rotation. After checkhit sees 20 coins, newSet is set, a new pause starts, and the rest
 * phase counts 20 more gap expiries without placing anything before checkhit2 clears newSet.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PowerSpawner : MonoBehaviour {
	
	public static float delayTimer = 1f;
	/// <summary>
	/// Unassigned, so it defaults to 0; coin gaps fall between 0 and 0.08 seconds, and a gap of 0
	/// puts the next coin on the following frame.
	/// </summary>
	public static float rangeTimer;
	public static float rangeTimer2 = 0.08f;

	/// <summary>
	/// Start copies this into pauseTimer, so the first burst waits 10 seconds.
	/// </summary>
	public static float pauseSpawnTimer = 10f;
	public static float pauseSpawnTimer2 = 0.6f;
	public static float pauseSpawnTimer3 = 1f;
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


					// Both timers fall every frame, even during the pause, so when the pause ends
					// timer is usually already below zero and the first coin comes at once.
					timer -= Time.deltaTime;
					pauseTimer -= Time.deltaTime;
					// When the pause runs out, coins come at short gaps until a burst of 20 has
					// been placed; then a new pause starts.
					if (pauseTimer <= 0)
					{
						if (timer <= 0)
						{
							validChoices =  new float [] {PosiLeft.transform.position.x, PosiRight.transform.position.x };
							float laneX = validChoices [UnityEngine.Random.Range (0, validChoices.Length)];
							Vector3 coinPosition = new Vector3 (laneX,
								transform.position.y, transform.position.z);
							InstantiateCoin (coinPosition, Quaternion.identity);
							setCount+= 1;
							checkhit();

							delayTimer = UnityEngine.Random.Range(rangeTimer, rangeTimer2);
							timer = delayTimer;
						}

						// Checked right after checkhit, so the frame that places the 20th coin
						// also picks the next pause of 0.6 to 1 second.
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
							// The rest phase places nothing; each expiry of the gap timer only
							// counts toward 20.
							setCount+= 1;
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
				// While isRelease is false the coin timers are not decremented, so a burst resumes
				// where it stopped.
				powertimer -= Time.deltaTime;
				if (powertimer <= 0) {
					validChoices = new float[] {PosiLeft.transform.position.x, PosiRight.transform.position.x };
					float laneX = validChoices [UnityEngine.Random.Range (0, validChoices.Length)];
					Vector3 powerPosition = new Vector3 (laneX,
						transform.position.y, transform.position.z);
					InstantiatePower (powerPosition, Quaternion.identity);
					isRelease = true;
					powertimer = 1.2f;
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
}
