/*
 * Spawns the reBuild prefab at this object's pose while the Vertical button is held, first after 2
 * seconds of holding and then every 20; the countdown pauses whenever the button is released.
 */
using UnityEngine;
public  class reBuildSpawner : MonoBehaviour {
	public GameObject reBuild;
	private int carNo;
	private float timer;
	private float delayTimer = 2.0f;
	private bool moved = false;
	
	
	// Use this for initialization
	public void Start () {
		timer = delayTimer;
	}
	
	// Update is called once per frame
	public void Update () {
		if (moved == true) {
			timer -= Time.deltaTime;
			if (timer <= 0){
				Instantiate(reBuild, transform.position, transform.rotation);
				delayTimer = 20;
				timer = delayTimer;
			}
		}
		moveSpawner ();
	}
	public virtual void moveSpawner(){
		if (Input.GetButton("Vertical")) {
			moved = true;
		}else{
			moved =false;
		}	   
		
	}
}
