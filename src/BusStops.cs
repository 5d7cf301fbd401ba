/*
 * When a collider tagged RSideBusStop enters this object's trigger, hides that collider's object
 * along with its children at indices 1 through 16.
 */
using UnityEngine;

public class BusStops : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "RSideBusStop")
		{
			col.gameObject.SetActive(false);
			// Children are addressed by fixed index, so the stop needs at least 17 children or
			// GetChild throws. Deactivating the parent already hides them all. Clearing each
			// child's own active flag keeps children 1 to 16 hidden even if the parent is later
			// reactivated; child 0 is left as it was.
			col.transform.GetChild(1).gameObject.SetActive(false);
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.transform.GetChild(3).gameObject.SetActive(false);
			col.transform.GetChild(4).gameObject.SetActive(false);
			col.transform.GetChild(5).gameObject.SetActive(false);
			col.transform.GetChild(6).gameObject.SetActive(false);
			col.transform.GetChild(7).gameObject.SetActive(false);
			col.transform.GetChild(8).gameObject.SetActive(false);
			col.transform.GetChild(9).gameObject.SetActive(false);
			col.transform.GetChild(10).gameObject.SetActive(false);
			col.transform.GetChild(11).gameObject.SetActive(false);
			col.transform.GetChild(12).gameObject.SetActive(false);
			col.transform.GetChild(13).gameObject.SetActive(false);
			col.transform.GetChild(14).gameObject.SetActive(false);
			col.transform.GetChild(15).gameObject.SetActive(false);
			col.transform.GetChild(16).gameObject.SetActive(false);
			
		}
	}
}
