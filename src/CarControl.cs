/*
 * Drives a four-wheel car through WheelColliders: FixedUpdate applies throttle, coast braking and
 * speed-scaled steering from input and then the handbrake, while Update spins and steers the
 * visible wheel meshes from the colliders. Reaching z 450 moves the car back to z 10 and destroys
 * every object tagged EnemyCar. Three static flags, cleared in Start, carry rebuild requests from
 * collisions to the building spawners, which clear them when consumed.
 */
using UnityEngine;

public class CarControl : MonoBehaviour {
	//path to public objects
	public WheelCollider wheelFL;
	public WheelCollider wheelFR;
	public WheelCollider wheelRL;
	public WheelCollider wheelRR;

	public Transform wheelFLTrans;
	public Transform wheelFRTrans;
	public Transform wheelRLTrans;
	public Transform wheelRRTrans;

	public float lowestSteerSpeed = 50;
	public float lowSpeedSteerAngle = 10;
	public float highSpeedSteerAngle = 1;
	public float decelerationSpeed = 30;

	public float maxTorque = 100;
	public float currentSpeed = 150;
	public float topSpeed = 150;
	public float maxReverseSpeed = 50;

	public bool braked = false;
	public static bool reBuild = false;
	public static bool reBuildLeft = false;
	public static bool cleanBuild = false;
	public float maxBrakeTorque = 100;


	// Use this for initialization
	public void Start () {
		// centerOfMass returns a Vector3 value, so it is edited and assigned back; the second
		// assignment keeps the y of -0.95 and adds z 0.5.
		var center = GetComponent<Rigidbody>().centerOfMass;
		center.y = -0.95f;
		GetComponent<Rigidbody>().centerOfMass = center;
		center.z = 0.5f;
		GetComponent<Rigidbody>().centerOfMass = center;
		reBuild = false;
		reBuildLeft = false;
		cleanBuild = false;


	}
	
	// Update is called once per frame

	public void FixedUpdate () {
		Control();
		// HandBrake runs after Control so its brake torque and zeroed motor torque override what
		// Control set in the same physics step.
		HandBrake ();
	}

	public void Update () {
		// rpm over 60 gives turns per second, times 360 gives degrees per second; at 120 rpm a
		// wheel mesh turns 720 degrees per second, scaled by frame time.
		wheelFLTrans.Rotate((wheelFL.rpm/60) * 360 * Time.deltaTime,0,0);
		wheelFRTrans.Rotate((wheelFR.rpm/60) * 360 * Time.deltaTime,0,0);
		wheelRLTrans.Rotate((wheelRL.rpm/60) * 360 * Time.deltaTime,0,0);
		wheelRRTrans.Rotate((wheelRR.rpm/60) * 360 * Time.deltaTime,0,0);

		wheelFLTrans.localEulerAngles = new Vector3(wheelFLTrans.localEulerAngles.x,wheelFL.steerAngle-wheelFLTrans.localEulerAngles.z,wheelFLTrans.localEulerAngles.z);
		wheelFRTrans.localEulerAngles = new Vector3(wheelFRTrans.localEulerAngles.x,wheelFR.steerAngle-wheelFRTrans.localEulerAngles.z,wheelFRTrans.localEulerAngles.z);

		if (transform.position.z >= 450) {
			//Reset position
			transform.position = new Vector3(transform.position.x, transform.position.y, 10);
			if (transform.position.z == 10){
				foreach (GameObject enemyCar in GameObject.FindGameObjectsWithTag("EnemyCar")){
					Destroy(enemyCar);
				}
			}
		}

		}


	public static void constructBuildings(){

	}

	public virtual void Control() { 

			//handling drift presure/forces/torque
			currentSpeed = 6 * wheelRL.radius * wheelRL.rpm * 60/1000;
			currentSpeed = Mathf.Round(currentSpeed);
			//if its not the maximum speed acceliration
			if (!(currentSpeed >= topSpeed || currentSpeed <= -maxReverseSpeed)) {
					wheelRR.motorTorque = maxTorque * Input.GetAxis ("Vertical");
					wheelRL.motorTorque = maxTorque * Input.GetAxis ("Vertical");
			//if the car is faster stop acceliration 
			}else{
					wheelRR.motorTorque = 0;
					wheelRL.motorTorque = 0;
			}	
				
			//decelaration , NPL braking := it finds the gear 
			if (!Input.GetButton ("Vertical")) {
					wheelRR.brakeTorque = decelerationSpeed;
					wheelRL.brakeTorque = decelerationSpeed;
				}else
					{
					wheelRR.brakeTorque = 0;
					wheelRL.brakeTorque = 0;
			}

			// Steering narrows with speed: Lerp clamps the factor to 0..1, so at 25 m/s the angle
			// is 10 + (1 - 10) * 0.5 = 5.5 degrees and at 50 or above it is 1, before scaling by
			// horizontal input.
			float speedFactor = GetComponent<Rigidbody>().velocity.magnitude / lowestSteerSpeed;
			float currentSteerAngle = Mathf.Lerp(lowSpeedSteerAngle, highSpeedSteerAngle , speedFactor);
			currentSteerAngle*= Input.GetAxis ("Horizontal");

			wheelFL.steerAngle = currentSteerAngle;
			wheelFR.steerAngle = currentSteerAngle;

		}
	
   //  cloc position of  wheller colliders
	public virtual void wheelPosition() {
		RaycastHit hit;
		Vector3 wheelPosition;

		// Each wheel mesh sits one radius above the ground hit within radius plus suspension
		// travel, or at full suspension extension when nothing is hit.
		if (Physics.Raycast (wheelFL.transform.position, -wheelFL.transform.up, out hit, wheelFL.radius + wheelFL.suspensionDistance))
			wheelPosition = hit.point + wheelFL.transform.up * wheelFL.radius; else
			wheelPosition = wheelFL.transform.position - wheelFL.transform.up * wheelFL.suspensionDistance;
		wheelFLTrans.position = wheelPosition;

		if (Physics.Raycast (wheelFR.transform.position, -wheelFR.transform.up, out hit, wheelFR.radius + wheelFR.suspensionDistance))
			wheelPosition = hit.point + wheelFR.transform.up * wheelFR.radius; else
			wheelPosition = wheelFR.transform.position - wheelFR.transform.up * wheelFR.suspensionDistance;
		wheelFRTrans.position = wheelPosition;

		if (Physics.Raycast (wheelRL.transform.position, -wheelRL.transform.up, out hit, wheelRL.radius + wheelRL.suspensionDistance))
			wheelPosition = hit.point + wheelRL.transform.up * wheelRL.radius; else
			wheelPosition = wheelRL.transform.position - wheelRL.transform.up * wheelRL.suspensionDistance;
		wheelRLTrans.position = wheelPosition;

		if (Physics.Raycast (wheelRR.transform.position, -wheelRR.transform.up, out hit, wheelRR.radius + wheelRR.suspensionDistance))
			wheelPosition = hit.point + wheelRR.transform.up * wheelRR.radius; else
			wheelPosition = wheelRR.transform.position -wheelRR.transform.up * wheelRR.suspensionDistance;
		wheelRRTrans.position = wheelPosition;
	}

	public virtual  void HandBrake () {
		if (Input.GetButton ("Jump")) 
			braked =true ; else 
						braked = false;
		if (braked) {	
		    wheelRR.brakeTorque = maxBrakeTorque; 
			wheelRL.brakeTorque = maxBrakeTorque;
			wheelRR.motorTorque = 0;
			wheelRL.motorTorque = 0;
		}

	}

	public virtual void OnCollisionEnter(Collision  col ) {
		// Hitting a reBuilder marker raises a static flag for each building spawner, and
		// consumes the marker.
		if (col.gameObject.tag == "reBuilder") {
					reBuild=true;	
					reBuildLeft=true;
					Destroy(col.gameObject);
				}
	}
}
