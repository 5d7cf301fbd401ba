using UnityEngine;

public class BuildingMover : MonoBehaviour
{
    public static float speed = 4.0f;
    int countBuildingHit;
    bool change1;
    bool CloseToBusStop;
    bool newSet;
    // Start is called before the first frame update
    void Start()
    {
        CloseToBusStop = false;
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter (Collider col)
    {
		if(col.gameObject.tag == "MateTrigger")
		{
			// Set only here and cleared only in Start, so it stays true after the first
			// MateTrigger entry.
			CloseToBusStop = true;
            Debug.Log ("Close: to bus stop");
		}

    }
}
