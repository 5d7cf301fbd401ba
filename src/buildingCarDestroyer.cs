using UnityEngine;

/// <summary>
/// Clears traffic cars and buildings it collides with.
/// </summary>
public class buildingCarDestroyer : MonoBehaviour {
	private bool moved=false;
	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update (){
		moveSpawner ();
	}
	
	/// <summary>
	/// Moves along local x at 15 units per second while throttle is held; the wrap resets z past
	/// 250 to -30.
	/// </summary>
	public virtual void moveSpawner() {
		if (Input.GetButton("Vertical")) {
			moved=true;	
			transform.Translate(Vector3.right * 15 * Time.deltaTime );
			if (transform.position.z >=250){
				float resetPosition = -30.0f;
				var pos = transform.position;
				pos.z = resetPosition;
				transform.position = pos;
			}
		}else{
			moved=false;
			transform.Translate(Vector3.zero);
		}
	}
	
	public virtual void OnCollisionEnter(Collision col) {
		//Destroying  sidewalks and cars that a re behind
		if (col.gameObject.tag == "EnemyCar")
			Destroy (col.gameObject);
		if (col.gameObject.tag == "Buildings")
			Destroy (col.gameObject);
		
	}
}
