/*
 * Moves this object along its local up axis at the shared static speed. Once its local Z reaches
 * 82.3, it snaps the rotation to Euler(270,270,0) each frame.
 */
using UnityEngine;

public class ClampRMover : MonoBehaviour 
{
	Vector3 position;
	public static float speed = 3.0f;
	
	// Use this for initialization
	void Start () 
	{	
		
	}
	
	// Update is called once per frame
	void Update () 
	{	
		// Each frame translates twice, here and again below, so the object covers 6 units per
		// second at speed 3.
		transform.Translate(Vector3.up * speed * Time.deltaTime);
		position = transform.localPosition;
	
		
		if(position.z >= 82.3f)
		{
			transform.rotation = Quaternion.Euler(270,270,0);
			transform.Translate(Vector3.up * speed * Time.deltaTime);
		}
		else
		{
			transform.Translate(Vector3.up * speed * Time.deltaTime);
		}		
	}
}
