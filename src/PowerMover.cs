/*
 * Deactivates this object when BusController.DestroyAllobjects is set or when it hits an object
 * tagged BuildDest or Car; being deactivated rather than destroyed, it can be reactivated by pool
 * lookups for inactive objects.
 */
using UnityEngine;

public class PowerMover : MonoBehaviour
{
	public static float speed = 8f;

	private bool change1;
	private bool changeDir;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		if (BusController.DestroyAllobjects) {
			gameObject.SetActive (false);
		}

	}

	public void Dir() {
		if (change1 == true) {

			transform.rotation = Quaternion.Euler (90, 270, 0);
			
		}
	}

	void OnCollisionEnter(Collision col) {

		if (col.gameObject.tag == "BuildDest")
		{
			gameObject.SetActive (false);
		}

		if (col.gameObject.tag == "Car")
		{
			gameObject.SetActive (false);
		}



	}
}
