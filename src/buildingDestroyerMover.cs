using UnityEngine;

/// <summary>
/// Destroys only buildings it collides with.
/// </summary>
public class buildingDestroyerMover : MonoBehaviour {
	private bool moved=false;
	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	}	
	
	public virtual void OnCollisionEnter(Collision col) {
		//Destroying  sidewalks and cars that a re behind
		if (col.gameObject.tag == "Buildings")
			Destroy (col.gameObject);
		
	}
}
