using UnityEngine;

/// <summary>
/// Spawns a random building every 0.8 seconds while throttle is held, moving along local -x.
/// </summary>
public class buildingSpawner : MonoBehaviour {
	public GameObject[] buildings;
	private int buildingNo;
	private float timer;
	private float delayTimer = 0.8f;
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
			// Integer range gives indexes 0 to 8, so buildings needs at least nine entries.
			buildingNo = Random.Range(0,9);
				//parameters of the function of instatiate
				Instantiate(buildings[buildingNo],transform.position,transform.rotation);
				delayTimer = 0.8f;
				timer = delayTimer;
				
			}
		}
		moveSpawner ();
	}
	
	public virtual void moveSpawner(){
		if (Input.GetButton("Vertical")){
			moved = true;
			// On its rebuild signal this spawner jumps back to z -9 and clears that signal.
			if (CarControl.reBuild){
				float resetPosition = -9.0f;
				var pos = transform.position;
				pos.z = resetPosition;
				transform.position = pos;	
				CarControl.reBuild=false;
			}
			transform.Translate(Vector3.left * 15 * Time.deltaTime );

		}else{
			moved = false;
			transform.Translate(Vector3.zero);
		}
	}
}
