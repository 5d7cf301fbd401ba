/*
 * Exercises the bus-side scripts inside scenes built through the Scene base class. Each test
 * places objects with Make or the helpers below, assigns prefab arrays and references, advances
 * time with Host.Frame or Run, then asserts on positions, angles, active flags, counts by tag and
 * logged text. Many behaviours are switched by static members set straight from the test, such as
 * RoadManager.busStopSpawner or BusController.DestroyAllobjects, so where those assignments fall
 * among the frames is part of each test. Pools are checked by hiding an object and asserting that
 * the next spawn shows that same object again.
 */
using System;
using GooglePlayGames;
using SWS;
using UnityEngine;
using Xunit;

// The bus part: a test for each job, then the rules the jobs rest on.
public class BusTests : Scene
{
	/// <summary>
	/// Creates one object carrying the extra component types followed by T and returns its T,
	/// always at height 0. For Add&lt;BusMover&gt;("Bus", 0, 0, typeof(Collider)) the list passed
	/// to Make is [Collider, BusMover].
	/// </summary>
	static T Add<T> (string name, float x, float z, params Type[] also) where T : Component
	{
		Type[] types = new Type[also.Length + 1];
		also.CopyTo(types, 0);
		// T takes the last slot, after the extra types that CopyTo has filled from index 0.
		types[also.Length] = typeof(T);
		return Make(name, x, 0, z, types).GetComponent<T>();
	}

	/// <summary>
	/// Parents a new object named Child under the given one at local offset (0, 0, z); setting
	/// parent before localPosition makes the offset relative to that parent.
	/// </summary>
	static GameObject Child (GameObject parent, float z)
	{
		GameObject child = new GameObject("Child");
		child.transform.parent = parent.transform;
		child.transform.localPosition = new Vector3(0, 0, z);
		return child;
	}

	/// <summary>
	/// Builds a PathManager whose waypoints come from consecutive x, z pairs at height 0.
	/// Path("Left1", 0, 0, 0, 10, 10, 10) gives points (0,0), (0,10) and (10,10); with an odd count
	/// the integer division drops the last value.
	/// </summary>
	static void Path (string name, params float[] xz)
	{
		Transform[] points = new Transform[xz.Length / 2];
		for (int i = 0; i < points.Length; i++)
			points[i] = Make("Point", xz[2 * i], 0, xz[2 * i + 1]).transform;
		Add<PathManager>(name, 0, 0).waypoints = points;
	}

	/// <summary>
	/// Makes a BuildingsSpawner with four building arrays from Prefabs named Set1 to Set4, two
	/// each, and runs one frame so it starts; the building-set test counts on that frame having
	/// placed one Set1 already, giving 1 + 99 = 100.
	/// </summary>
	static BuildingsSpawner Buildings ()
	{
		BuildingsSpawner spawner = Add<BuildingsSpawner>("Buildings", 0, 0);
		spawner.building = Prefabs("Set1", 2);
		spawner.building2 = Prefabs("Set2", 2);
		spawner.building3 = Prefabs("Set3", 2);
		spawner.building4 = Prefabs("Set4", 2);
		Host.Frame(1 / 60f);
		return spawner;
	}

	/// <summary>
	/// Calls action count times in order; a count of zero or less never calls it.
	/// </summary>
	static void Times (int count, Action action)
	{
		for (int i = 0; i < count; i++)
			action();
	}

	/// <summary>
	/// The bus, given a Collider so it can meet the trigger stops, heads for stop 0 at (10, 10) and
	/// then stop 1 at (0, 25). Because eulerAngles reports 0 to 360, a z of 300 to 340 is a turn of
	/// 20 to 60 degrees the negative way. By 3 s the pointer is at 1, and by 7 s it has wrapped to
	/// 0 with two stops. BWayPoints fed the same stops returns stop 1's position, whose y is 25.
	/// </summary>
	[Fact]
	public void TheBusSteersToItsWaypointAndTriggersAdvanceAndWrap ()
	{
		BusMover bus = Add<BusMover>("Bus", 0, 0, typeof(Collider));
		bus.waypoints = new[] { Make("Stop", 10, 10, 0, 2).transform, Make("Stop", 0, 25, 0, 2).transform };
		foreach (Transform stop in bus.waypoints)
			stop.GetComponent<Collider>().isTrigger = true;
		Run(1);
		// Moving up its own Y axis, the bus turns right about Z toward the first stop.
		Assert.InRange(bus.transform.eulerAngles.z, 300, 340);
		Run(2);
		Assert.Equal(1, Field<int>(bus, "WPindexPointer"));
		Run(4);
		Assert.Equal(0, Field<int>(bus, "WPindexPointer"));
		BWayPoints nodes = Add<BWayPoints>("Nodes", 0, 0);
		nodes.nodes = bus.waypoints;
		Assert.Equal(25, nodes.GetNodePos(1).y);
	}

	/// <summary>
	/// EnemyCar and BusRotator objects placed on the bus are hidden after a single frame, and the
	/// bus ends that frame with a z angle near 70. Dir then sets x and y near 90. A BuildDest at
	/// the bus's own x and y hides the bus itself.
	/// </summary>
	[Fact]
	public void CollisionsHideTrafficTurnTheBusOnceAndDirFacesItsWay ()
	{
		BusMover bus = Add<BusMover>("Bus", 0, 0, typeof(Collider));
		bus.waypoints = new[] { Make("Stop", 0, 50, 0).transform };
		GameObject traffic = Make("EnemyCar", 0, 0, 0, 1), rotator = Make("BusRotator", 0, 0, 0, 1);
		Host.Frame(1 / 60f);
		Assert.False(traffic.activeSelf);
		Assert.False(rotator.activeSelf);
		Near(70, bus.transform.eulerAngles.z, 1);
		bus.Dir();
		Near(90, bus.transform.eulerAngles.x, 0.1f);
		Near(90, bus.transform.eulerAngles.y, 0.1f);
		Make("BuildDest", bus.transform.position.x, bus.transform.position.y, 0, 1);
		Host.Frame(1 / 60f);
		Assert.False(bus.gameObject.activeSelf);
	}

	/// <summary>
	/// With RoadManager.busStopSpawner raised, destroyBusStopSpawner lets no stop appear, while
	/// startBusStop places one at the spawner's z of 20 and clears createBusStop. A Car at that z
	/// hides the stop and sets BusController.AtBusStop. The next SpawnBuildings then takes a Set3
	/// prefab, and a second later the sign shows LevelTwoGraphics.
	/// </summary>
	[Fact]
	public void ARequestedStopIsPlacedAndTheBusReachingItStartsTheNextStage ()
	{
		BuildingsSpawner buildings = Buildings();
		BusstopLevelTwoGraphics graphics = Add<BusstopLevelTwoGraphics>("Sign", 0, 0, typeof(SpriteRenderer), typeof(ParticleSystem));
		graphics.LevelTwoGraphics = new Sprite();
		BusStopSpawner spawner = Add<BusStopSpawner>("Stops", 0, 20);
		spawner.BusStops = Prefabs("BusStop", 1, typeof(Collider), typeof(BusStopMover));
		Host.Frame(1 / 60f);
		RoadManager.busStopSpawner = true;
		BusStopSpawner.destroyBusStopSpawner();
		Host.Frame(1 / 60f);
		Assert.Equal(0, Count("BusStop"));
		BusStopSpawner.startBusStop();
		Host.Frame(1 / 60f);
		Assert.Equal(1, Count("BusStop"));
		Assert.False(BusStopSpawner.createBusStop);
		GameObject stop = GameObject.FindWithTag("BusStop");
		Assert.Equal(20, stop.transform.position.z);
		Make("Car", 0, 0, 20, 1);
		Host.Frame(1 / 60f);
		Assert.False(stop.activeSelf);
		Assert.True(BusController.AtBusStop);
		buildings.SpawnBuildings();
		Assert.Equal(1, Count("Set3"));
		Run(1);
		Assert.Same(graphics.LevelTwoGraphics, graphics.GetComponent<SpriteRenderer>().sprite);
	}

	/// <summary>
	/// After one frame with the BusStops trigger on the same spot, the side stop is hidden, its
	/// child 0 stays active and its child 16 is hidden. With OnNextLevelGraphics raised, the sign
	/// is blank at 0.5 s while the stars play, shows its sprite by 3.5 s, and by 4.7 s is blank
	/// again with the flag cleared and the stars stopped. A stop hidden by DestroyAllobjects is
	/// shown again by the next spawn, so the pool holds one entry.
	/// </summary>
	[Fact]
	public void SideStopsCloseGraphicsEndAndTheSpawnerReusesAHiddenStop ()
	{
		GameObject side = Make("RSideBusStop", 0, 0, 0, 1);
		Times(17, () => Child(side, 0));
		Add<BusStops>("Trigger", 0, 0, typeof(Collider)).GetComponent<Collider>().isTrigger = true;
		BusstopLevelTwoGraphics sign = Add<BusstopLevelTwoGraphics>("Sign", 5, 0, typeof(SpriteRenderer), typeof(ParticleSystem));
		sign.LevelTwoGraphics = new Sprite();
		BusstopLevelTwoGraphics stars = Add<BusstopLevelTwoGraphics>("Stars", 5, 0, typeof(SpriteRenderer), typeof(ParticleSystem));
		stars.isStars = true;
		BusStopSpawner spawner = Add<BusStopSpawner>("Stops", 0, 20);
		spawner.BusStops = Prefabs("BusStop", 1, typeof(BusStopMover));
		Host.Frame(1 / 60f);
		Assert.False(side.activeSelf);
		Assert.True(side.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(side.transform.GetChild(16).gameObject.activeSelf);
		BusstopLevelTwoGraphics.OnNextLevelGraphics = true;
		Run(0.5f);
		Assert.Null(sign.GetComponent<SpriteRenderer>().sprite);
		Assert.True(stars.GetComponent<ParticleSystem>().isPlaying);
		Run(3);
		Assert.NotNull(sign.GetComponent<SpriteRenderer>().sprite);
		Run(1.2f);
		Assert.Null(sign.GetComponent<SpriteRenderer>().sprite);
		Assert.False(BusstopLevelTwoGraphics.OnNextLevelGraphics);
		Assert.False(stars.GetComponent<ParticleSystem>().isPlaying);
		RoadManager.busStopSpawner = true;
		Host.Frame(1 / 60f);
		GameObject stop = GameObject.FindWithTag("BusStop");
		BusController.DestroyAllobjects = true;
		Host.Frame(1 / 60f);
		Assert.False(stop.activeSelf);
		BusController.DestroyAllobjects = false;
		RoadManager.busStopSpawner = true;
		Host.Frame(1 / 60f);
		Assert.True(stop.activeSelf);
		Assert.Single(spawner.BusStopsPool);
	}

	/// <summary>
	/// The first frame's Set1 plus 99 calls make 100 Set1. The next 50 calls place only Set2, and
	/// the call after that returns to Set1, making 101. Once LevelTwo has run, the next call places
	/// Set3.
	/// </summary>
	[Fact]
	public void BuildingSetsSwitchAfter100And50AndLevelTwoTakesTheOtherSets ()
	{
		BuildingsSpawner spawner = Buildings();
		Times(99, spawner.SpawnBuildings);
		Assert.Equal(100, Count("Set1"));
		Times(50, spawner.SpawnBuildings);
		Assert.Equal(50, Count("Set2"));
		spawner.SpawnBuildings();
		Assert.Equal(101, Count("Set1"));
		BuildingsSpawner.LevelTwo();
		spawner.SpawnBuildings();
		Assert.Equal(1, Count("Set3"));
	}

	/// <summary>
	/// While stopBuildings is in force a call adds nothing, so only the first frame's Set1 remains.
	/// After startBuildings a hidden building is shown again instead of a new one being made,
	/// leaving carPool with one entry. A BuildingMover meeting a MateTrigger trigger logs a line
	/// containing the asserted text.
	/// </summary>
	[Fact]
	public void StoppedSpawnersPlaceNothingAndPoolsReuseHiddenBuildings ()
	{
		BuildingsSpawner spawner = Buildings();
		GameObject first = GameObject.FindWithTag("Set1");
		BuildingsSpawner.stopBuildings();
		spawner.SpawnBuildings();
		Assert.Equal(1, Count("Set1"));
		BuildingsSpawner.startBuildings();
		first.SetActive(false);
		spawner.SpawnBuildings();
		Assert.True(first.activeSelf);
		Assert.Single(spawner.carPool);
		Add<BuildingMover>("Building", 0, 0, typeof(Collider));
		Assert.Contains("Close: to bus stop", Logged(() =>
		{
			Make("MateTrigger", 0, 0, 0, 1).GetComponent<Collider>().isTrigger = true;
			Host.Frame(1 / 60f);
		}));
	}

	/// <summary>
	/// Each of the five house prefabs gets a corner child, and that child gets its own children at
	/// local z 3 and 6. After one frame, HouseManager2 and HouseManager, both starting from
	/// houses[0], leave 13 House objects. The street's current house is at z 60, and the row's,
	/// with NumberItems 3, is at z 9. The light spawner at (4, 0, 2) with Angle 30 places a light
	/// at z 2 turned 30 degrees about y, and SpawnLight reuses that light once it is hidden.
	/// </summary>
	[Fact]
	public void HousesChainAtTheirChildrenAndStreetLightsComeFromThePool ()
	{
		GameObject[] houses = Prefabs("House", 5);
		foreach (GameObject house in houses)
		{
			GameObject corner = Child(house, 0);
			Child(corner, 3);
			Child(corner, 6);
		}
		HouseManager2 street = Add<HouseManager2>("Street", 0, 0);
		HouseManager row = Add<HouseManager>("Row", 0, 0);
		street.HousePrefabs = row.HousePrefabs = houses;
		street.CurrentHouse = row.CurrentHouse = houses[0];
		row.NumberItems = 3;
		LightManager lights = Add<LightManager>("Lights", 4, 2);
		lights.myLights = Prefabs("Light", 2);
		lights.Angle = 30;
		Host.Frame(1 / 60f);
		Assert.Equal(13, Count("House"));
		Assert.Equal(60, street.CurrentHouse.transform.position.z, 3);
		Assert.Equal(9, row.CurrentHouse.transform.position.z, 3);
		GameObject light = GameObject.FindWithTag("Light");
		Assert.Equal(2, light.transform.position.z);
		Near(30, light.transform.eulerAngles.y);
		light.SetActive(false);
		lights.SpawnLight();
		Assert.True(light.activeSelf);
	}

	/// <summary>
	/// No tree exists at 1.9 s and one does by 2.1 s. Hiding it and waiting 2 s shows that same
	/// tree again with no second one, which is how reuse from the pool is checked. Contact with a
	/// Buildings object hides the tree.
	/// </summary>
	[Fact]
	public void TreesComeFromThePoolAfterTwoSecondsThenEveryOneToTwo ()
	{
		Add<TreeSpawner>("Trees", 0, 0).Trees = Prefabs("Tree", 2, typeof(Collider), typeof(TreesMover));
		Run(1.9f);
		Assert.Equal(0, Count("Tree"));
		Run(0.2f);
		GameObject tree = GameObject.FindWithTag("Tree");
		tree.SetActive(false);
		Run(2);
		Assert.Equal(1, Count("Tree"));
		Assert.True(tree.activeSelf);
		Make("Buildings", 0, 0, 0, 1);
		Host.Frame(1 / 60f);
		Assert.False(tree.activeSelf);
	}

	/// <summary>
	/// Sixty Dir calls bring CarsMover near z -7 and CarsRightMover into -4.2 to -3, with one
	/// PlayOneShot counted on the car's AudioSource. The left car, made after CarsSpawnerLeft is
	/// given path Left1, stands near (5.08, 10) after 3 s. Car objects placed at each traffic car's
	/// own spot make further Dir calls leave both cars where they were.
	/// </summary>
	[Fact]
	public void TrafficCarsDriveTheirWaysAndStopAtTheBus ()
	{
		CarsMover car = Add<CarsMover>("Car", 0, 0, typeof(AudioSource), typeof(Collider));
		CarsRightMover right = Add<CarsRightMover>("Right", 10, 0, typeof(Collider));
		Path("Left1", 0, 0, 0, 10, 10, 10);
		Add<CarsSpawnerLeft>("LeftSpawner", 0, 0).ways = new[] { "Left1" };
		GameObject left = Make("Left", 0, 0, 0, typeof(splineMove), typeof(CarsLeftMover));
		Host.Frame(1 / 60f);
		Times(60, () => { car.Dir(); right.Dir(); });
		Near(-7, car.transform.position.z);
		Assert.InRange(right.transform.position.z, -4.2f, -3);
		Assert.Equal(1, car.GetComponent<AudioSource>().oneShots);
		Run(3);
		Near(5.08f, left.transform.position.x);
		Near(10, left.transform.position.z);
		Make("Car", 0, 0, -7, 1);
		Make("Car", 10, 0, right.transform.position.z, 1);
		Host.Frame(1 / 60f);
		car.Dir();
		right.Dir();
		Near(-7, car.transform.position.z);
		Assert.InRange(right.transform.position.z, -4.2f, -3);
	}

	/// <summary>
	/// Five SpawnCarsTrigger contacts bring the first police car between 1.7 and 3.9 s, at z 10,
	/// the last point of PL5. Four more, nine in all, bring a second between 1.7 and 6.7 s later,
	/// at x 20, the last point of PL9. With ShowPolice raised, 299 SpawnPotholes calls bring no
	/// Patrol, and the 300th places one at x 2.2 and clears the flag.
	/// </summary>
	[Fact]
	public void PoliceWavesComeAtTriggerCountsFiveAndNineOnTheirPaths ()
	{
		Path("PL5", 0, 0, 0, 10);
		Path("PL9", 0, 0, 20, 0);
		PoliceSpawner spawner = Add<PoliceSpawner>("Police", 0, 0, typeof(Collider));
		spawner.GetComponent<Collider>().isTrigger = true;
		spawner.Police = Prefabs("Police", 1, typeof(splineMove));
		Times(5, () => Make("SpawnCarsTrigger", 0, 0, 0, 1));
		Run(1.7f);
		Assert.Equal(0, Count("Police"));
		Run(2.2f);
		GameObject first = GameObject.FindWithTag("Police");
		Assert.Equal(10, first.transform.position.z);
		Times(4, () => Make("SpawnCarsTrigger", 0, 0, 0, 1));
		Run(1.7f);
		Assert.Equal(1, Count("Police"));
		Run(5);
		Assert.Equal(2, Count("Police"));
		Assert.Equal(20, Array.Find(GameObject.FindGameObjectsWithTag("Police"), p => p != first).transform.position.x);
		PotholeSpawner potholes = Add<PotholeSpawner>("Potholes", 0, 30);
		potholes.potholes = Prefabs("Pothole", 2);
		potholes.Police = Prefabs("Patrol", 1);
		Host.Frame(1 / 60f);
		PotholeSpawner.ShowPolice = true;
		Times(299, potholes.SpawnPotholes);
		Assert.Equal(0, Count("Patrol"));
		potholes.SpawnPotholes();
		Assert.Equal(2.2f, GameObject.FindWithTag("Patrol").transform.position.x);
		Assert.False(PotholeSpawner.ShowPolice);
	}

	/// <summary>
	/// The first frame plus 39 calls give 40 potholes, and the next 30 calls add none. stopPotholes
	/// blocks a call and startBuildings lifts the block. A hidden pothole is then shown again, so
	/// both the count and potholePool stay at 40.
	/// </summary>
	[Fact]
	public void PotholesComeFortyAtATimeThenThirtyCallsRestAndStopStarts ()
	{
		PotholeSpawner spawner = Add<PotholeSpawner>("Potholes", 0, 0);
		spawner.potholes = Prefabs("Pothole", 2, typeof(PotholeMover));
		Host.Frame(1 / 60f);
		Times(39, spawner.SpawnPotholes);
		Assert.Equal(40, Count("Pothole"));
		Times(30, spawner.SpawnPotholes);
		Assert.Equal(40, Count("Pothole"));
		PotholeSpawner.stopPotholes();
		spawner.SpawnPotholes();
		Assert.Equal(40, Count("Pothole"));
		PotholeSpawner.startBuildings();
		GameObject.FindWithTag("Pothole").SetActive(false);
		spawner.SpawnPotholes();
		Assert.Equal(40, Count("Pothole"));
		Assert.Equal(40, spawner.potholePool.Count);
	}

	/// <summary>
	/// Twenty coins arrive between 9.9 and 11.9 s, each at an x of magnitude 2, the x of PosiLeft
	/// or PosiRight. After startPowerup a Power object comes between 1.1 and 1.3 s. For
	/// Power2Spawner at x 5, one spawnCoins message gives a row of six, the last at z 17.5 and all
	/// with x from 4 to 5; four more messages make 24.
	/// </summary>
	[Fact]
	public void CoinsFallInTheLanesAndPowerUpsFollowStartPowerup ()
	{
		PowerSpawner coins = Add<PowerSpawner>("Coins", 0, 30);
		coins.cars = Prefabs("Coin", 1);
		coins.Powerup = Prefabs("Power", 1, typeof(PowerMover));
		coins.PosiLeft = Make("Left", -2, 0, 0);
		coins.PosiRight = Make("Right", 2, 0, 0);
		Run(9.9f);
		Assert.Equal(0, Count("Coin"));
		Run(2);
		// One burst of 20 at short gaps, then a pause.
		Assert.Equal(20, Count("Coin"));
		Assert.All(GameObject.FindGameObjectsWithTag("Coin"), c => Assert.Equal(2, Math.Abs(c.transform.position.x)));
		PowerSpawner.startPowerup();
		Run(1.1f);
		Assert.Equal(0, Count("Power"));
		Run(0.2f);
		Assert.Equal(1, Count("Power"));
		Power2Spawner rows = Add<Power2Spawner>("Rows", 5, 0);
		rows.cars = Prefabs("Row", 1);
		rows.Powerup = Prefabs("Power2", 1);
		Host.Frame(1 / 60f);
		rows.gameObject.SendMessage("spawnCoins");
		GameObject[] row = GameObject.FindGameObjectsWithTag("Row");
		Assert.Equal(6, row.Length);
		Assert.Equal(17.5f, row[5].transform.position.z);
		Assert.All(row, c => Assert.InRange(c.transform.position.x, 4, 5));
		Times(4, () => rows.gameObject.SendMessage("spawnCoins"));
		Assert.Equal(24, Count("Row"));
		// After 20 coins the set rests for the calls that bring its count to 20 again.
		Times(15, () => rows.gameObject.SendMessage("spawnCoins"));
		Assert.Equal(24, Count("Row"));
		rows.gameObject.SendMessage("spawnCoins");
		Assert.Equal(30, Count("Row"));
		Power2Spawner.startPowerup();
		// Each message follows a frame, so time passes between calls; 61 of these after
		// startPowerup bring exactly one Power2.
		Times(61, () => { Host.Frame(1 / 60f); rows.gameObject.SendMessage("spawnCoins"); });
		Assert.Equal(1, Count("Power2"));
	}

	/// <summary>
	/// Every component gets the same on and off controllers. After the start calls, the raised
	/// flags and one frame, Shield, ShieldNitro, the plain AccEff and the speedometer show on,
	/// while the AccEff with isMate shows off. The smoke sprite is set and then cleared within 0.2
	/// s, and the camera's z drops below 0 and returns near 0 within 2.7 s. After stopShield the
	/// shield shows off by 1.4 s. Once, made with isStart, still exists at 1.4 s and is destroyed
	/// by 1.6 s, which Object's bool conversion reports as false.
	/// </summary>
	[Fact]
	public void ShieldsAndEffectsSwitchWithTheirFlags ()
	{
		RuntimeAnimatorController on = new RuntimeAnimatorController(), off = new RuntimeAnimatorController();
		Shield shield = Add<Shield>("Shield", 0, 0, typeof(Animator));
		ShieldNitro nitro = Add<ShieldNitro>("Nitro", 0, 0, typeof(Animator));
		AccEff acc = Add<AccEff>("Acc", 0, 0, typeof(SpriteRenderer), typeof(Animator));
		AccEff mate = Add<AccEff>("Mate", 0, 0, typeof(SpriteRenderer), typeof(Animator));
		shield.shield = nitro.shieldNitro = acc.shield = mate.shield = on;
		shield.shieldOff = nitro.shieldNitroOff = acc.shieldOff = mate.shieldOff = off;
		mate.isMate = true;
		EnemySmoke smoke = Add<EnemySmoke>("Smoke", 0, 0, typeof(SpriteRenderer));
		smoke.smoke = new Sprite();
		Speedometer speedo = Add<Speedometer>("Speedo", 0, 0, typeof(Animator));
		speedo.animateSpeedo2 = on;
		CameraMoveBack cam = Add<CameraMoveBack>("Camera", 0, 0);
		Host.Frame(1 / 60f);
		Shield.startShield();
		ShieldNitro.startShield();
		AccEff.OnAccelSmoke = EnemySmoke.OnEnemySmoke = Speedometer.OnSpeedo2 = CameraMoveBack.isAccBwd = true;
		Speedometer.OnSpeedo = false;
		Host.Frame(1 / 60f);
		foreach (Component c in new Component[] { shield, nitro, acc, speedo })
			Assert.Same(on, c.GetComponent<Animator>().runtimeAnimatorController);
		Assert.Same(off, mate.GetComponent<Animator>().runtimeAnimatorController);
		Assert.Same(smoke.smoke, smoke.GetComponent<SpriteRenderer>().sprite);
		Assert.True(cam.transform.position.z < 0);
		Run(0.2f);
		Assert.Null(smoke.GetComponent<SpriteRenderer>().sprite);
		Run(2.5f);
		Near(0, cam.transform.position.z, 0.05f);
		Shield.stopShield();
		Shield once = Add<Shield>("Once", 0, 0, typeof(Animator));
		once.isStart = true;
		Run(1.4f);
		Assert.Same(off, shield.GetComponent<Animator>().runtimeAnimatorController);
		Assert.True(once);
		Run(0.2f);
		Assert.False(once);
	}

	/// <summary>
	/// After one second the ground texture offset is near -0.22, and GroundControl.speed has gone
	/// from 3 to 0.5. The left clamp rises to y 6, and the right clamp, started at z 82.3, ends
	/// near x 5.95. ScreenAdjust leaves Camera.main, found by the MainCamera tag, with an aspect
	/// near 1.6667.
	/// </summary>
	[Fact]
	public void SceneryScrollsMovesAndFitsTheScreen ()
	{
		Renderer ground = Add<ScrollControl>("Ground", 0, 0, typeof(Renderer)).GetComponent<Renderer>();
		Add<GroundControl>("GroundControl", 0, 0, typeof(Renderer));
		GroundControl.speed = 3;
		Transform clampLeft = Add<ClampLMover>("ClampLeft", 0, 0).transform, clampRight = Add<ClampRMover>("ClampRight", 0, 82.3f).transform;
		Make("Camera", 0, 0, 0, typeof(Camera), typeof(ScreenAdjust)).tag = "MainCamera";
		Run(1);
		Near(-0.22f, ground.material.mainTextureOffset.x);
		Assert.Equal(0.5f, GroundControl.speed);
		Near(6, clampLeft.position.y);
		Near(5.95f, clampRight.position.x);
		Near(1.6667f, Camera.main.aspect, 0.001f);
	}

	/// <summary>
	/// Each new Login plus one frame yields two log lines. With acceptSignIn false, both lines
	/// report failure. Once it is set, the second line reports success, and the sign-in then
	/// carries over, so the next Login's second line says it is already signed in.
	/// </summary>
	[Fact]
	public void SignInIsRefusedHereAndAcceptedOnlyWhenTheStandInIsSetTo ()
	{
		Assert.Equal("Login failed\nLogin failed\n", Logged(() => { Add<Login>("Login", 0, 0); Host.Frame(1 / 60f); }));
		PlayGamesPlatform.acceptSignIn = true;
		Assert.Equal("Login failed\nLogin Sucess\n", Logged(() => { Add<Login>("Login", 0, 0); Host.Frame(1 / 60f); }));
		Assert.Equal("Login failed\nWe're already signed in\n", Logged(() => { Add<Login>("Login", 0, 0); Host.Frame(1 / 60f); }));
	}

	/// <summary>
	/// Two frames after AdColonyMenu is added, the log contains its start line. The menu makes an
	/// object named myInteGameObject carrying AdColonyMenuAd, which the test finds by name among
	/// the untagged objects. The zone string given here logs the play and finish lines, while
	/// another zone logs that no video is available.
	/// </summary>
	[Fact]
	public void TheMenuSetsUpAdsAndAZonePlaysOnlyWithAVideo ()
	{
		Add<AdColonyMenu>("Menu", 0, 0);
		Assert.Contains("startedd", Logged(() => Run(2 / 60f)));
		AdColonyMenuAd ad = Array.Find(GameObject.FindGameObjectsWithTag("Untagged"), o => o.name == "myInteGameObject").GetComponent<AdColonyMenuAd>();
		Assert.Equal("Play AdColony Video\nOn Video Finished\n", Logged(() => ad.PlayAVideo("YOUR_ADCOLONY_ZONE_ID")));
		Assert.Equal("Video Not Available\n", Logged(() => ad.PlayAVideo("another zone")));
	}

	/// <summary>
	/// Contact with a Car hides a PotholeMover and a PowerMover, and each of the six mover kinds
	/// hides on meeting BuildDest. Five mover kinds without colliders stay active through a frame
	/// until DestroyAllobjects is raised; after that they all hide and the ScrollControlLeft object
	/// is destroyed.
	/// </summary>
	[Fact]
	public void MoversHideAtTheBusAtDestroyZonesAndOnTheResetFlag ()
	{
		GameObject pothole = Make("Pothole", 0, 0, 0, typeof(Collider), typeof(PotholeMover)), power = Make("Power", 0, 0, 0, typeof(Collider), typeof(PowerMover));
		Make("Car", 0, 0, 0, 1);
		Type[] kinds = { typeof(TreesMover), typeof(CarsMover), typeof(CarsRightMover), typeof(BusStopMover), typeof(PotholeMover), typeof(PowerMover) };
		GameObject[] hit = Array.ConvertAll(kinds, k => Make("Mover", 10, 0, 0, typeof(Collider), k));
		Make("BuildDest", 10, 0, 0, 1);
		Host.Frame(1 / 60f);
		Assert.False(pothole.activeSelf || power.activeSelf);
		Assert.All(hit, m => Assert.False(m.activeSelf));
		Type[] polled = { typeof(TreesMover), typeof(CarsMover), typeof(BusStopMover), typeof(PotholeMover), typeof(PowerMover) };
		GameObject[] movers = Array.ConvertAll(polled, k => Make("Mover", 20, 0, 0, k));
		GameObject left = Make("Left", 0, 0, 0, typeof(ScrollControlLeft));
		Host.Frame(1 / 60f);
		Assert.All(movers, m => Assert.True(m.activeSelf));
		BusController.DestroyAllobjects = true;
		Host.Frame(1 / 60f);
		Assert.All(movers, m => Assert.False(m.activeSelf));
		Assert.False(left);
	}
}
