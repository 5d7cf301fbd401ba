/*
 * Trails the camera behind and above the rabbit transform, easing toward the car's heading and
 * widening its view with speed; FixedUpdate picks the target yaw and field of view, and LateUpdate
 * moves the camera after the frame's motion.
 */
using UnityEngine;

public class CarCameraScript : MonoBehaviour {
	public Transform car;
	public Transform rabbit;
	public float distance = 6.4f;
	public float height = 1.4f;
	public float rotationDamping = 3.0f;
	public float heightDampiing = 2.0f;
	public float zoomRatio= 0.5f ;
	public float DefaultFov = 60f;
	private Vector3 rotationVector;
	
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void LateUpdate () {
		float wantedAngle = rotationVector.y;
		float wantedHeight = rabbit.position.y + height;
		
		float myAngle = transform.eulerAngles.y;
		float myHeight = transform.position.y;
		
		myAngle = Mathf.LerpAngle (myAngle, wantedAngle, rotationDamping * Time.deltaTime);
		myHeight = Mathf.Lerp(myHeight,wantedHeight,heightDampiing*Time.deltaTime);
		
		Quaternion currentRotation = Quaternion.Euler(0, myAngle, 0);
		
		transform.position = rabbit.position;
		transform.position -= currentRotation*Vector3.forward*distance;
		transform.position = new Vector3(transform.position.x,myHeight,transform.position.z); 
		transform.LookAt(rabbit);
	
	}
	
	public void FixedUpdate (){
		
		Vector3 localVelocity = rabbit.InverseTransformDirection(car.GetComponent<Rigidbody>().velocity);
		// The target yaw only follows the car while it is not moving backward faster than 0.5
		// along the rabbit's forward axis, so backing up leaves the camera facing the same way.
		if (localVelocity.z >= -0.5f) {
			rotationVector.y = car.eulerAngles.y;
		}
		float speed = car.GetComponent<Rigidbody>().velocity.magnitude;
		GetComponent<Camera>().fieldOfView = DefaultFov + speed * zoomRatio;
	}
}
