using UnityEngine;

/// <summary>
/// Same as buildingSpawner but moves along local +x.
/// </summary>
public class buildingSpawnerLeft : MonoBehaviour {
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
			// On its own rebuild signal this spawner jumps back to z -9 and clears that signal,
			// whichever spawner runs first.
			if (CarControl.reBuildLeft){
				float resetPosition = -9.0f;
				var pos = transform.position;
				pos.z = resetPosition;
				transform.position = pos;		
				CarControl.reBuildLeft=false;
			}
			transform.Translate(Vector3.right * 15 * Time.deltaTime );
			
		}else{
			moved = false;
			transform.Translate(Vector3.zero);
		}
	}
}
