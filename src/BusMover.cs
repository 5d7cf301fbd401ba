/*
 * Drives the bus along the waypoints array. Each frame Update turns the bus toward the current
 * waypoint and moves it along its local Y axis, and any trigger entry advances the index, wrapping
 * back to the start. Collisions react by tag: they hide the bus, hide an enemy car, or turn the
 * bus and set rotateRight. rotateRight switches the keyboard steering helpers from rotation or X
 * offsets to Z offsets. Dir moves the bus left or right at the shared static speed, depending on
 * change1.
 */
using UnityEngine;

public class BusMover : MonoBehaviour {
	
	public GameObject ClampLeft;
	public GameObject ClampRight;
	public static float speed = 7.0f;
	private bool change1;
	private bool changeDir;
	public float speeds = 5.0f;
	Vector3 position;
	Vector3 target;
	float newPos;
	bool rotateRight;
	public Transform[] waypoints;
	public float turnSpeed = 1.5f;
	int WPindexPointer;
	Transform waypoint;
	
	void Start () 
	{
		change1 = false;
		changeDir = false;
		position = transform.position;
		rotateRight = false;
	}
	
	void Update () 
	{
		// This is skipped on the first frame because waypoint is only assigned at the end of
		// Update, so movement starts one frame later.
		if(waypoint)
		{
			Vector3 heading = waypoint.position - transform.position;
			// Turns about the bus's own Z axis until its Y axis, along which it moves, faces the waypoint.
			Quaternion rotation = Quaternion.LookRotation(transform.forward, heading);
			// Slerp by turnSpeed * deltaTime eases toward the target instead of snapping: with
			// turnSpeed 1.5 at 60 fps, each frame covers 2.5% of the remaining angle.
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, turnSpeed * Time.deltaTime);               	
			transform.Translate(new Vector3(0,speeds * Time.deltaTime, 0));
		}
		
		// The target is read after the move, so a trigger this frame changes the heading from the
		// next frame on. waypoints needs at least one entry, because index 0 is read from the
		// first frame.
		waypoint = waypoints[WPindexPointer];
	}
	
	/// <summary>
	/// Any trigger advances the target, whatever its tag; with three waypoints the index goes 0, 1,
	/// 2, 0.
	/// </summary>
	void OnTriggerEnter()
	{
		WPindexPointer++;
		if(WPindexPointer >= waypoints.Length)
		{
			WPindexPointer = 0;
		}
	}
	
	void turnUpdate()
	{
		if(!rotateRight)
		{
			if(Input.GetKey("left")){transform.Rotate(0, 0, -1);}
			if(Input.GetKey("right")){transform.Rotate(0, 0, 1);}
		}
	}
	
	void turnUpdate2()
	{
		if(!rotateRight)
		{
			position = transform.localPosition;
			// The Horizontal axis value scales the offset, so at full axis the bus shifts 1 unit
			// per second. Both keys add the same axis value, and its sign sets the direction.
			if(Input.GetKey("left")){position.x += Input.GetAxis("Horizontal") * 1 * Time.deltaTime;}
			if(Input.GetKey("right")){position.x += Input.GetAxis("Horizontal") * 1 * Time.deltaTime;}
		}
		else
		{
			if(Input.GetKey("left"))
			{
				transform.Rotate(0, 0, -0.9f);
				position = transform.localPosition;
				position.z += Input.GetAxis("Horizontal") * 1 * Time.deltaTime;
				transform.position = position;
			}
			if(Input.GetKey("right"))
			{
			
				position = transform.localPosition;
				position.z += Input.GetAxis("Horizontal") * 1 * Time.deltaTime;
				transform.position = position;
			}
		}
		
		transform.position = position;
	}
	
	public void Dir()
	{	
		if(change1)
		{
			// The rotation is reset on each call, so Dir must run every frame to keep moving. At
			// speed 7 and 60 fps each call moves about 0.117 units.
			transform.rotation = Quaternion.Euler(90,270,0);
			transform.Translate(Vector3.left * speed * Time.deltaTime);
		}
		else if(!change1)
		{
			transform.rotation = Quaternion.Euler(90,90,0);
			transform.Translate(Vector3.right * speed * Time.deltaTime);
		}
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "BuildDest")
		{
			gameObject.SetActive(false);
		}
		if(col.gameObject.tag == "EnemyCar")
		{
			col.gameObject.SetActive(false);
		}
		if(col.gameObject.tag == "BusRotator")
		{
			// Each rotator is hidden after use, so it turns the bus only once: 70 degrees about Z
			// for this tag, 90 for the next.
			transform.Rotate(0, 0, 70);
			rotateRight = true;
			col.gameObject.SetActive(false);
		}
		if(col.gameObject.tag == "BusRotators")
		{
			transform.Rotate(0, 0, 90);
			rotateRight = true;
			col.gameObject.SetActive(false);
		}
	}
	
	
}
