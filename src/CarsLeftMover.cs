/*
 * Puts a car on a spline path named by the CarsSpawnerLeft singleton, looks the name up in the SWS
 * WaypointManager paths and starts from path point 1. Dir pushes the car backward at a speed drawn
 * anew on each call. A collision with a Car-tagged object stops that movement for good, and
 * hitting BuildDest hides the car.
 */
using UnityEngine;

public class CarsLeftMover : MonoBehaviour {
	
	public static float speed = 5f;
	public static float speed2 = 3f;
	public static bool MoveForward;
	private bool change1;
	private bool changeDir;
	float newPos = 1.21f;
	float[] speedChoices = new float[3]{3f,3.6f,4.2f};
	public AudioClip sound;
    private AudioSource audio;
	Vector3 position2;
	string pathName;
	
	void Start () 
	{
		pathName = CarsSpawnerLeft.Instance.Ways();
		GetComponent<SWS.splineMove>().startPoint = 1;
		GetComponent<SWS.splineMove>().SetPath(SWS.WaypointManager.Paths[pathName]);
	}
	
	void Update () 
	{
	}
	
	public void Dir()
	{
        if (changeDir == false)
		{
			// Random.Range with int bounds excludes the maximum, so indices 0 to 2 are all
			// reachable.
			float pickedSpeed = speedChoices[Random.Range(0,speedChoices.Length)];
			transform.Translate(Vector3.back * pickedSpeed * Time.deltaTime);
		}
		else
		{
			
		}
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "BuildDest")
		{
			gameObject.SetActive(false);
		}
		if(col.gameObject.tag == "Car")
		{
			changeDir = true;
		}
    }
	
	void Dissappear()
	{
		
	}
}
