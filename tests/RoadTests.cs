/*
 * Exercises the road-side scripts: CarControl's wheel handling and position loop, the building,
 * marker and traffic spawners, the destroyers, the chase camera and the frame-rate display. Input
 * values are set through Input.Set before frames. The building and traffic spawners place nothing
 * until Vertical is held, so each test sets throttle at the point where motion should start. Time
 * passes through Host.Frame and Run, and results are read from wheel colliders, transforms, counts
 * by tag and log text.
 */
using System;
using UnityEngine;
using Xunit;

// The road part: a test for each job, then the rules the jobs rest on.
public class RoadTests : Scene
{
	/// <summary>
	/// Builds a car with Rigidbody, Collider and CarControl at height 0.5, plus four wheel
	/// colliders at height 0.4. i % 2 * 2 - 1 gives x -1 for even i and 1 for odd i, and i &lt; 2
	/// gives the front z of 1.5. So index 0 is front left at (-1, 0.4, 1.5) and index 3 is rear
	/// right at (1, 0.4, -1.5). The meshes start at the origin.
	/// </summary>
	static CarControl Car ()
	{
		CarControl car = Make("Car", 0, 0.5f, 0, typeof(Rigidbody), typeof(Collider), typeof(CarControl)).GetComponent<CarControl>();
		WheelCollider[] wheels = new WheelCollider[4];
		Transform[] meshes = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			wheels[i] = Make("Wheel", i % 2 * 2 - 1, 0.4f, i < 2 ? 1.5f : -1.5f, typeof(WheelCollider)).GetComponent<WheelCollider>();
			meshes[i] = Make("Mesh", 0, 0, 0).transform;
		}
		car.wheelFL = wheels[0]; car.wheelFR = wheels[1]; car.wheelRL = wheels[2]; car.wheelRR = wheels[3];
		car.wheelFLTrans = meshes[0]; car.wheelFRTrans = meshes[1]; car.wheelRLTrans = meshes[2]; car.wheelRRTrans = meshes[3];
		return car;
	}

	/// <summary>
	/// Makes a spawner named after its type and fills its prefab array by reflection: field
	/// carsPrefab for EnemyCarSpawner, buildings otherwise. GetField with no flags finds only
	/// public fields; if none matches it returns null and the SetValue call throws.
	/// </summary>
	static T Spawner<T> (float x, float z, GameObject[] prefabs) where T : Component
	{
		T spawner = Make(typeof(T).Name, x, 0, z, typeof(T)).GetComponent<T>();
		spawner.GetType().GetField(spawner is EnemyCarSpawner ? "carsPrefab" : "buildings").SetValue(spawner, prefabs);
		return spawner;
	}

	/// <summary>
	/// At 25 units a second and full throttle, the rear wheels get 100 torque and no brake.
	/// Releasing Vertical drops torque to 0 and puts a 30 brake on the rear.
	/// </summary>
	[Fact]
	public void ThrottleDrivesCoastingBrakesAndSteeringBlendsWithSpeed ()
	{
		CarControl car = Car();
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 25);
		Input.Set("Vertical", 1);
		Input.Set("Horizontal", 1);
		Host.Frame(1 / 60f);
		Assert.Equal(100, car.wheelRL.motorTorque);
		Assert.Equal(100, car.wheelRR.motorTorque);
		Assert.Equal(0, car.wheelRL.brakeTorque);
		// Half of lowestSteerSpeed: halfway from 10 to 1 degrees.
		Near(5.5f, car.wheelFL.steerAngle);
		Near(5.5f, car.wheelFR.steerAngle);
		Input.Set("Vertical", 0);
		Host.Frame(1 / 60f);
		Assert.Equal(0, car.wheelRL.motorTorque);
		Assert.Equal(30, car.wheelRR.brakeTorque);
	}

	/// <summary>
	/// A rear-left rpm of either 1700 or -300 leaves no torque. Jump overrides held throttle,
	/// giving no torque and a 100 brake.
	/// </summary>
	[Fact]
	public void TopAndReverseSpeedCutTorqueAndTheHandbrakeOverridesThrottle ()
	{
		CarControl car = Car();
		Input.Set("Vertical", 1);
		car.wheelRL.rpm = 1700;
		Host.Frame(1 / 60f);
		Assert.Equal(0, car.wheelRL.motorTorque);
		car.wheelRL.rpm = -300;
		Host.Frame(1 / 60f);
		Assert.Equal(0, car.wheelRL.motorTorque);
		car.wheelRL.rpm = 0;
		Input.Set("Jump", 1);
		Host.Frame(1 / 60f);
		Assert.Equal(0, car.wheelRR.motorTorque);
		Assert.Equal(100, car.wheelRR.brakeTorque);
	}

	/// <summary>
	/// 60 rpm is one turn a second, so a 1/60 s frame rolls the mesh 360 / 60 = 6 degrees. Full
	/// right steer at rest turns both front meshes 10 degrees and leaves the rear ones straight.
	/// </summary>
	[Fact]
	public void WheelMeshesSpinAndSteerWithTheirColliders ()
	{
		CarControl car = Car();
		car.wheelFL.rpm = 60;
		Input.Set("Horizontal", 1);
		Host.Frame(1 / 60f);
		Near(6, car.wheelFLTrans.localEulerAngles.x);
		Near(10, car.wheelFLTrans.localEulerAngles.y);
		Near(10, car.wheelFRTrans.localEulerAngles.y);
		Near(0, car.wheelRLTrans.localEulerAngles.y);
	}

	/// <summary>
	/// The ground box lies only under the front wheels' z of 1.5, so wheelPosition puts the front
	/// meshes at 0.5, where they touch it, and leaves the rear ones at 0.3.
	/// </summary>
	[Fact]
	public void WheelPositionPutsMeshesOnTheGroundOrAtFullDrop ()
	{
		CarControl car = Car();
		Make("Ground", 0, -0.5f, 1.5f, typeof(Collider)).transform.localScale = new Vector3(4, 1, 1);
		car.wheelPosition();
		Near(0.5f, car.wheelFLTrans.position.y);
		Near(0.3f, car.wheelRLTrans.position.y);
	}

	/// <summary>
	/// At z 449 nothing happens; at exactly 450 the car moves to z 10 and both EnemyCar objects are
	/// removed.
	/// </summary>
	[Fact]
	public void PastZ450TheCarLoopsToZ10AndTrafficIsRemoved ()
	{
		CarControl car = Car();
		Make("EnemyCar", 3, 0, 100, 1);
		Make("EnemyCar", -3, 0, 200, 1);
		car.transform.position = new Vector3(0, 0.5f, 449);
		Host.Frame(1 / 60f);
		Assert.Equal(2, Count("EnemyCar"));
		car.transform.position = new Vector3(0, 0.5f, 450);
		Host.Frame(1 / 60f);
		Assert.Equal(10, car.transform.position.z);
		Assert.Equal(0, Count("EnemyCar"));
	}

	/// <summary>
	/// The marker spawner at z 100 drops its first reBuilder between 1.9 and 2.1 s of throttle and
	/// a second one by 22.1 s. A car placed on them removes both, sends both building spawners to z
	/// -9 and clears CarControl.reBuild and reBuildLeft.
	/// </summary>
	[Fact]
	public void MarkersDropWithThrottleAndTheCarTouchingOneSendsBuildingSpawnersBack ()
	{
		GameObject[] buildings = Prefabs("Buildings", 9, typeof(Collider));
		// The right spawner runs first, and its reset must not take the left one's.
		buildingSpawner right = Spawner<buildingSpawner>(10, 50, buildings);
		buildingSpawnerLeft left = Spawner<buildingSpawnerLeft>(-10, 50, buildings);
		Make("Markers", 0, 0.5f, 100, typeof(reBuildSpawner)).GetComponent<reBuildSpawner>().reBuild = Prefabs("reBuilder", 1, typeof(Collider))[0];
		Input.Set("Vertical", 1);
		Run(1.9f);
		Assert.Equal(0, Count("reBuilder"));
		Run(0.2f);
		Assert.Equal(1, Count("reBuilder"));
		Run(20);
		Assert.Equal(2, Count("reBuilder"));
		Car().transform.position = new Vector3(0, 0.5f, 100);
		Host.Frame(1 / 60f);
		Assert.Equal(0, Count("reBuilder"));
		Assert.Equal(-9, left.transform.position.z);
		Assert.Equal(-9, right.transform.position.z);
		Assert.False(CarControl.reBuild || CarControl.reBuildLeft);
	}

	/// <summary>
	/// With no throttle, nothing is placed in a second. With throttle, the next second gives two
	/// buildings and moves the right spawner from x 10 to near -5 and the left from -10 to near 5.
	/// </summary>
	[Fact]
	public void BuildingsComeEvery08SecondsWhileThrottleIsHeldAndMoveWithIt ()
	{
		GameObject[] buildings = Prefabs("Buildings", 9, typeof(Collider));
		buildingSpawnerLeft left = Spawner<buildingSpawnerLeft>(-10, 0, buildings);
		buildingSpawner right = Spawner<buildingSpawner>(10, 0, buildings);
		Run(1);
		Assert.Equal(0, Count("Buildings"));
		Assert.Equal(10, right.transform.position.x);
		Input.Set("Vertical", 1);
		Run(1);
		Assert.Equal(2, Count("Buildings"));
		Near(-5, right.transform.position.x, 0.1f);
		Near(5, left.transform.position.x, 0.1f);
	}

	/// <summary>
	/// The spawner stays empty through 11 idle seconds. After 10.1 s of throttle it is near z 151.5
	/// with one car, which then moves about 18 units toward -z each second.
	/// </summary>
	[Fact]
	public void TrafficSpawnsWhileThrottleIsHeldAndMovesInItsLane ()
	{
		EnemyCarSpawner spawner = Spawner<EnemyCarSpawner>(4.548027f, 0, Prefabs("EnemyCar", 5, typeof(EnemyCarMover)));
		Run(11);
		Assert.Equal(0, Count("EnemyCar"));
		Input.Set("Vertical", 1);
		Run(10.1f);
		Near(151.5f, spawner.transform.position.z, 0.1f);
		GameObject car = GameObject.FindWithTag("EnemyCar");
		Assert.Equal(1, Count("EnemyCar"));
		float z = car.transform.position.z;
		Run(1);
		Near(z - 18, car.transform.position.z, 0.1f);
	}

	/// <summary>
	/// InstantiateCar logs Instantiated when it makes a car and Set when it reuses one, and
	/// DestroyCar hides the car so none is counted. One throttle frame then wraps the spawner from
	/// 549.9, and the reused car from 560, to z -6.13.
	/// </summary>
	[Fact]
	public void ThePoolReusesAReleasedCarAndTrafficWrapsPast550 ()
	{
		EnemyCarSpawner spawner = Spawner<EnemyCarSpawner>(4.548027f, 549.9f, Prefabs("EnemyCar", 5, typeof(EnemyCarMover)));
		GameObject car = null;
		string log = Logged(() =>
		{
			car = spawner.InstantiateCar(new Vector3(0, 0, 560), Quaternion.identity);
			spawner.DestroyCar(car);
			Assert.Equal(0, Count("EnemyCar"));
			Assert.Same(car, spawner.InstantiateCar(new Vector3(0, 0, 560), Quaternion.identity));
		});
		Assert.Equal("Instantiated\nSet\n", log);
		Input.Set("Vertical", 1);
		Host.Frame(1 / 60f);
		Assert.Equal(-6.13f, spawner.transform.position.z);
		Assert.Equal(-6.13f, car.transform.position.z);
	}

	/// <summary>
	/// Turned -90 degrees about y, the destroyer moves about 15 along z in a second of throttle and
	/// removes the EnemyCar at z 5 and the Buildings at z 8.
	/// </summary>
	[Fact]
	public void TheCarDestroyerFollowsAndRemovesTrafficAndBuildingsItTouches ()
	{
		GameObject destroyer = Make("Destroyer", 0, 0, 0, typeof(Collider), typeof(buildingCarDestroyer));
		destroyer.transform.eulerAngles = new Vector3(0, -90, 0);
		Make("EnemyCar", 0, 0, 5, 1);
		Make("Buildings", 0, 0, 8, 1);
		Input.Set("Vertical", 1);
		Run(1);
		Near(15, destroyer.transform.position.z, 0.1f);
		Assert.Equal(0, Count("EnemyCar") + Count("Buildings"));
	}

	/// <summary>
	/// The buildingDestroyerMover removes the Buildings it overlaps but leaves the EnemyCar, and
	/// the car destroyer at 249.9 wraps to z -30 in one throttle frame.
	/// </summary>
	[Fact]
	public void TheBuildingDestroyerLeavesTrafficAndTheCarDestroyerWrapsPast250 ()
	{
		Make("Destroyer", 0, 0, 0, typeof(Collider), typeof(buildingDestroyerMover));
		Make("EnemyCar", 0, 0, 0.5f, 1);
		Make("Buildings", 0, 0, -0.5f, 1);
		GameObject destroyer = Make("CarDestroyer", 0, 0, 249.9f, typeof(buildingCarDestroyer));
		destroyer.transform.eulerAngles = new Vector3(0, -90, 0);
		Input.Set("Vertical", 1);
		Host.Frame(1 / 60f);
		Assert.Equal(1, Count("EnemyCar"));
		Assert.Equal(0, Count("Buildings"));
		Assert.Equal(-30, destroyer.transform.position.z);
	}

	/// <summary>
	/// Turns a car 30 degrees about y and gives it a velocity of speed along its facing, so a
	/// negative value means reversing. A chase camera then follows car and rabbit for 5 s to
	/// settle.
	/// </summary>
	static CarCameraScript Chase (float speed)
	{
		GameObject car = Make("Car", 0, 0, 0, typeof(Rigidbody));
		car.transform.eulerAngles = new Vector3(0, 30, 0);
		car.GetComponent<Rigidbody>().velocity = car.transform.rotation * new Vector3(0, 0, speed);
		CarCameraScript cam = Make("Camera", 0, 0, 0, typeof(Camera), typeof(CarCameraScript)).GetComponent<CarCameraScript>();
		cam.car = cam.rabbit = car.transform;
		Run(5);
		return cam;
	}

	/// <summary>
	/// The camera sits 6.4 behind along the car's facing, which is 6.4 × sin 30 = 3.2 on x and 6.4
	/// × cos 30 ≈ 5.54 on z. It is 1.4 up with yaw 30, and at speed 20 its field of view is 70.
	/// </summary>
	[Fact]
	public void TheCameraFollowsBehindAndWidensItsViewWithSpeed ()
	{
		CarCameraScript cam = Chase(20);
		Vector3 back = cam.car.position - cam.transform.position;
		Near(3.2f, back.x, 0.05f);
		Near(5.54f, back.z, 0.05f);
		Near(1.4f, cam.transform.position.y, 0.05f);
		Near(30, cam.transform.eulerAngles.y, 0.5f);
		Near(70, cam.GetComponent<Camera>().fieldOfView);
	}

	/// <summary>
	/// Reversing at 5, the whole 6.4 offset lies on world z instead of turning with the car's 30
	/// degrees, and the field of view is 62.5.
	/// </summary>
	[Fact]
	public void ReversingLeavesTheCameraYawAlone ()
	{
		CarCameraScript cam = Chase(-5);
		Vector3 back = cam.car.position - cam.transform.position;
		Near(0, back.x, 0.05f);
		Near(6.4f, back.z, 0.05f);
		Near(62.5f, cam.GetComponent<Camera>().fieldOfView);
	}

	/// <summary>
	/// After 1.1 s the display reads 16.4 ms, and 1000 / 16.4 ≈ 60.98 is the rate shown beside it.
	/// Hiding the owner destroys the FPS Display object.
	/// </summary>
	[Fact]
	public void TheFpsDisplayShowsFrameTimeAndRateAndGoesWithItsOwner ()
	{
		GameObject fps = Make("ShowFps", 0, 0, 0, typeof(ShowFps));
		Run(1.1f);
		GameObject display = Array.Find(GameObject.FindGameObjectsWithTag("Untagged"), o => o.name == "FPS Display");
		Assert.Equal("16.4ms 60.98FPS", display.GetComponent<GUIText>().text);
		fps.SetActive(false);
		Assert.False(display);
	}
}
