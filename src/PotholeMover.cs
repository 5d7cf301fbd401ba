using UnityEngine;

/// <summary>
/// Hides a pothole when a reset is flagged or when it hits a destroy zone or car, so the spawner
/// can reuse it.
/// </summary>
public class PotholeMover : MonoBehaviour
{

	public static float speed = 4f;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// Checked every frame, so objects stay hidden as long as the reset flag is set.
		if (BusController.DestroyAllobjects) {
			gameObject.SetActive (false);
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
