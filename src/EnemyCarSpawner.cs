using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Spawns a random traffic car every 6 to 10 seconds while throttle is held, and keeps an optional
/// reuse pool.
/// </summary>
public class EnemyCarSpawner : MonoBehaviour {
	public GameObject[] carsPrefab;
	private int carNo;
	private float timer;
	private float delayTimer = 10.0f;
	private bool moved = false;
	
	public List<GameObject> carPool = new List<GameObject>();
	
	// Use this for initialization
	public void Start () {
		timer = delayTimer;
	}
	
	// Update is called once per frame
	public void Update () {
		if (moved == true) {
			timer -= Time.deltaTime;
			if (timer <= 0){
			// Random.Range with ints excludes the top value, so indexes 0 to 4; carsPrefab needs
			// at least five entries.
			carNo = Random.Range(0,5);
				Instantiate(carsPrefab[carNo],transform.position,transform.rotation);
				// Integer Random.Range returns only 6, 7, 8 or 9 seconds.
				delayTimer = Random.Range(6,10);
				timer = delayTimer;
				
			}
		}
		moveSpawner ();
	}
	
	//Checking if car is active or free to deactivation
	public bool IsCarFree (GameObject car) {
		return !car.activeInHierarchy;
	}
	
	// Instantiate new enemy cars . Making circle of 5 cars from the start.
	public GameObject InstantiateCar(Vector3 position, Quaternion rotation){
		// An inactive pooled car is reused before a new one is instantiated and added to the pool.
		GameObject car = carPool.Find(IsCarFree);
		if (car) {
			car.transform.position = position;
			car.transform.rotation = rotation;
			car.SetActive(true);
			Debug.Log ("Set");
		}
		else {
			carNo = Random.Range(0,5);
			car = Instantiate(carsPrefab[carNo],position,rotation);
			carPool.Add (car);
			Debug.Log ("Instantiated");
		}
		return car;
	}
	
	//any gameobject that is not used  get destroyed
	public void DestroyCar(GameObject car) {
		// Cars are deactivated rather than destroyed so InstantiateCar can reuse them.
		car.SetActive(false);
	}
	
	public virtual void moveSpawner() {
		if (Input.GetButton("Vertical")) {
			moved=true;
			// The spawner advances at 15 units per second while throttle is held and wraps past z
			// 550 back to z -6.13.
			transform.Translate(Vector3.forward * 15 * Time.deltaTime);
			if (transform.position.z >=550){
				float resetPosition = -6.13f;
				Vector3 po;
				po=transform.position;
				po.z= resetPosition;
				transform.position = po;
			}
		}else{
			moved=false;
			transform.Translate(Vector3.zero);
		}
	}
}
