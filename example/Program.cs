// Plays the engine's part for both parts of the game: builds each scene in code as the engine's scene
// would hold it, holds the throttle, steps frames and prints what came out.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Creates an object with the given components at world x, y, z. Callers set rotation and scale
	/// afterwards.
	/// </summary>
	static GameObject Make (string name, float x, float y, float z, params Type[] components)
	{
		GameObject go = new GameObject(name, components);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	// An inactive object stands for a prefab.
	static GameObject[] Prefabs (string name, string tag, int count, params Type[] components)
	{
		// Each copy gets its index added to the name, such as Building0 to Building8, and all
		// copies share one tag.
		GameObject[] prefabs = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			prefabs[i] = new GameObject(name + i, components);
			prefabs[i].tag = tag;
			prefabs[i].SetActive(false);
		}
		return prefabs;
	}

	/// <summary>
	/// Builds one line such as "Buildings 4  EnemyCar 2  ", with two spaces after each count. An
	/// empty tag list gives an empty string.
	/// </summary>
	static string Count (params string[] tags)
	{
		string line = "";
		foreach (string tag in tags)
			line += tag + " " + GameObject.FindGameObjectsWithTag(tag).Length + "  ";
		return line;
	}

	static void Main ()
	{
		// A fixed seed makes the random building and car picks repeat from run to run.
		UnityEngine.Random.InitState(7);
		Console.WriteLine("-- road");
		// The ground is 1000 long and centred at z 250, so it runs from z -250 to 750, past the z
		// 450 point where the car loops.
		Make("Ground", 0, -0.5f, 250, typeof(Collider)).transform.localScale = new Vector3(60, 1, 1000);
		GameObject car = Make("Car", 0, 0.5f, 0, typeof(Rigidbody), typeof(Collider));
		CarControl control = car.AddComponent<CarControl>();
		WheelCollider[] wheels = new WheelCollider[4];
		Transform[] meshes = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			// Even indexes sit at x -1 and odd ones at x 1. The first two sit at z 1.5 and the
			// last two at z -1.5, in the FL, FR, RL, RR order assigned below.
			wheels[i] = Make("Wheel" + i, i % 2 == 0 ? -1 : 1, 0.5f, i < 2 ? 1.5f : -1.5f, typeof(WheelCollider)).GetComponent<WheelCollider>();
			meshes[i] = Make("WheelMesh" + i, i % 2 == 0 ? -1 : 1, 0.5f, i < 2 ? 1.5f : -1.5f).transform;
			wheels[i].transform.parent = car.transform;
			meshes[i].parent = car.transform;
		}
		control.wheelFL = wheels[0]; control.wheelFR = wheels[1]; control.wheelRL = wheels[2]; control.wheelRR = wheels[3];
		control.wheelFLTrans = meshes[0]; control.wheelFRTrans = meshes[1]; control.wheelRLTrans = meshes[2]; control.wheelRRTrans = meshes[3];
		GameObject cam = Make("Camera", 0, 2, -6, typeof(Camera), typeof(CarCameraScript));
		cam.tag = "MainCamera";
		cam.GetComponent<CarCameraScript>().car = car.transform;
		// The car itself serves as the rabbit, so the camera follows the car directly.
		cam.GetComponent<CarCameraScript>().rabbit = car.transform;
		// Nine prefabs, because both building spawners pick indexes 0 to 8.
		GameObject[] buildings = Prefabs("Building", "Buildings", 9, typeof(Collider));
		GameObject left = Make("BuildingSpawnerLeft", -10, 0.5f, 0, typeof(buildingSpawnerLeft));
		// A -90 degree yaw points local +x, the way this spawner moves, along world +z. The right
		// spawner's 90 degrees does the same for local -x.
		left.transform.eulerAngles = new Vector3(0, -90, 0);
		left.GetComponent<buildingSpawnerLeft>().buildings = buildings;
		GameObject right = Make("BuildingSpawner", 10, 0.5f, 0, typeof(buildingSpawner));
		right.transform.eulerAngles = new Vector3(0, 90, 0);
		right.GetComponent<buildingSpawner>().buildings = buildings;
		Make("EnemyCarSpawner", 4.548027f, 0.5f, 60, typeof(EnemyCarSpawner)).GetComponent<EnemyCarSpawner>().carsPrefab =
			Prefabs("EnemyCar", "EnemyCar", 5, typeof(Collider), typeof(EnemyCarMover));
		GameObject[] marker = Prefabs("Marker", "reBuilder", 1, typeof(Collider));
		marker[0].transform.localScale = new Vector3(12, 1, 1);
		Make("reBuildSpawner", 0, 0.5f, 120, typeof(reBuildSpawner)).GetComponent<reBuildSpawner>().reBuild = marker[0];
		GameObject destroyer = Make("Destroyer", 0, 0.5f, -30, typeof(Collider), typeof(buildingCarDestroyer));
		destroyer.transform.eulerAngles = new Vector3(0, -90, 0);
		destroyer.transform.localScale = new Vector3(30, 5, 1);
		Make("ShowFps", 0, 0, 0, typeof(ShowFps));

		// The throttle is held for the whole road run, so the spawners keep moving and Control
		// keeps applying torque.
		Input.Set("Vertical", 1);
		float speed = 0;
		// 1800 frames of 1/60 s give 30 seconds of game time.
		for (int frame = 1; frame <= 60 * 30; frame++)
		{
			// The physics' part: the rear wheels' torques drive the car, and the wheels turn with it.
			speed = Mathf.Max(0, speed + (control.wheelRL.motorTorque - control.wheelRL.brakeTorque) * 0.1f / 60);
			// The speed line above adds torque * 0.1 / 60 each frame, about 0.17 at 100 torque.
			// Max stops braking from driving the speed below zero.
			car.GetComponent<Rigidbody>().velocity = car.transform.rotation * new Vector3(0, 0, speed);
			// Speed divided by the wheel's circumference gives turns per second, and times 60
			// gives the rpm that CarControl reads back.
			foreach (WheelCollider wheel in wheels)
				wheel.rpm = speed / (2 * (float)Math.PI * wheel.radius) * 60;
			// Both z values are taken before the frame, so a drop afterwards shows a loop or a
			// spawner reset.
			float z = car.transform.position.z, spawnerZ = left.transform.position.z;
			Host.Frame(1 / 60f);
			if (car.transform.position.z < z)
				Console.WriteLine("t " + Time.time.ToString("f1") + ": the car looped from z " + z.ToString("f1") + " to " + car.transform.position.z.ToString("f1"));
			if (left.transform.position.z < spawnerZ)
				Console.WriteLine("t " + Time.time.ToString("f1") + ": rebuild at car z " + car.transform.position.z.ToString("f1") + ", building spawners back at z " +
					left.transform.position.z.ToString("f1") + " " + right.transform.position.z.ToString("f1"));
			// Every 300 frames, which is 5 seconds.
			if (frame % 300 == 0)
				Console.WriteLine("t " + Time.time.ToString("f1") + ": car z " + car.transform.position.z.ToString("f1") + ", camera fov " +
					cam.GetComponent<Camera>().fieldOfView.ToString("f1") + ", " + Count("Buildings", "EnemyCar", "reBuilder"));
		}
		GameObject display = Array.Find(GameObject.FindGameObjectsWithTag("Untagged"), o => o.name == "FPS Display");
		Console.WriteLine("FPS text: " + display.GetComponent<GUIText>().text);

		Host.Reset();
		Console.WriteLine("-- bus route");
		GameObject bus = Make("Bus", 0, 0, 0, typeof(Collider), typeof(BusMover));
		bus.tag = "Car";
		Transform[] route = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			// The waypoints stand 20 apart straight up in y, at 20, 40, 60 and 80. The bus, moving
			// along its own Y axis, heads straight at them.
			route[i] = Make("Waypoint" + i, 0, 20 * (i + 1), 0, typeof(Collider)).transform;
			// Triggers, so the bus's OnTriggerEnter moves it on to the next waypoint.
			route[i].GetComponent<Collider>().isTrigger = true;
		}
		bus.GetComponent<BusMover>().waypoints = route;
		BuildingsSpawner houses = Make("BuildingsSpawner", -8, 0, 0, typeof(BuildingsSpawner)).GetComponent<BuildingsSpawner>();
		// Two prefabs are enough because a growing pool only draws index 0 or 1. All four pools
		// share them.
		houses.building = Prefabs("Building", "Buildings", 2, typeof(Collider), typeof(BuildingMover));
		houses.building2 = houses.building3 = houses.building4 = houses.building;
		Make("TreeSpawner", 8, 0, 0, typeof(TreeSpawner)).GetComponent<TreeSpawner>().Trees = Prefabs("Tree", "Tree", 2, typeof(TreesMover));
		GameObject[] housePrefabs = Prefabs("House", "House", 5);
		foreach (GameObject house in housePrefabs)
		{
			GameObject corner = new GameObject("Corner");
			corner.transform.parent = house.transform;
			new GameObject("Door").transform.parent = corner.transform;
			new GameObject("Next").transform.parent = corner.transform;
			// Child 1 of the corner is Next, placed 6 above the corner.
			corner.transform.GetChild(1).localPosition = new Vector3(0, 6, 0);
		}
		HouseManager2 street = Make("HouseManager2", -14, 0, 0, typeof(HouseManager2)).GetComponent<HouseManager2>();
		street.HousePrefabs = housePrefabs;
		street.CurrentHouse = housePrefabs[0];
		Make("LightManager", 12, 0, 0, typeof(LightManager)).GetComponent<LightManager>().myLights = Prefabs("Light", "StreetLight", 2);
		PotholeSpawner potholes = Make("PotholeSpawner", 2, 30, 0, typeof(PotholeSpawner)).GetComponent<PotholeSpawner>();
		potholes.potholes = Prefabs("Pothole", "Pothole", 2, typeof(Collider), typeof(PotholeMover));
		PowerSpawner coins = Make("PowerSpawner", 0, 40, 0, typeof(PowerSpawner)).GetComponent<PowerSpawner>();
		coins.cars = Prefabs("Coin", "Coin", 1, typeof(PowerMover));
		coins.PosiLeft = Make("PosiLeft", -2, 40, 0);
		coins.PosiRight = Make("PosiRight", 2, 40, 0);
		GameObject ground = Make("Ground", 0, 0, 5, typeof(Renderer), typeof(ScrollControl));
		Make("Speedometer", 0, 0, 0, typeof(Animator), typeof(Speedometer));
		Make("AdColonyMenu", 0, 0, 0, typeof(AdColonyMenu));
		Make("Login", 0, 0, 0, typeof(Login));
		// 1200 frames, 20 seconds, with no input held.
		for (int frame = 1; frame <= 60 * 20; frame++)
		{
			Host.Frame(1 / 60f);
			if (frame % 300 == 0)
				Console.WriteLine("t " + Time.time.ToString("f1") + ": bus at " + bus.transform.position.x.ToString("f1") + " " + bus.transform.position.y.ToString("f1") +
					", ground offset " + ground.GetComponent<Renderer>().material.mainTextureOffset.x.ToString("f2") + ", " + Count("Buildings", "Tree", "House", "StreetLight", "Pothole", "Coin"));
		}
	}
}
