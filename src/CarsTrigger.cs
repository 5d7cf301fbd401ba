using UnityEngine;

/// <summary>
/// Holds a count field but has no behaviour yet.
/// </summary>
public class CarsTrigger : MonoBehaviour {

	int count;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
