/*
 * Moves an enemy car backward along its local axis while the Vertical button is held, translating
 * only when its x position compares exactly equal to 4.548027 or 10.64, and sends it back to z
 * -6.13 once it reaches z 550.
 */
using UnityEngine;

public class EnemyCarMover : MonoBehaviour {
	
	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void LateUpdate () {
		moveSpawner ();
	}

	public virtual void moveSpawner() {
		if (Input.GetButton("Vertical")) {
			if (transform.position.x == 4.548027f){
				transform.Translate(Vector3.back * 18 * Time.deltaTime);
				if (transform.position.x == 10.64f){
					transform.rotation = Quaternion.Euler(0,180,0);
					}
			}
			else {
				if (transform.position.x == 10.64f){
					transform.Translate(Vector3.back * 5 * Time.deltaTime);
					if (transform.position.x == 10.64f){
						transform.rotation = Quaternion.Euler(0,-180,0);
					}
				}
			}
			if (transform.position.z >=550){
				float resetPosition = -6.13f;
				Vector3 pos = transform.position;
				pos.z = resetPosition;
				transform.position = pos;
			}

		}
	}
}
