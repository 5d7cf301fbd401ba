using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each SpawnBuildings call places one pooled building at this transform, picking one of four pools
/// by level2Buildings and newSet.
/// </summary>
public class BuildingsSpawner : MonoBehaviour
{
    public GameObject[] building;
    public List<GameObject> carPool = new List<GameObject>();
    private float delayTimer = 0.2f;
    private float timer;
    private float newBuildingTimer;
    private float newBuildingsDelayTimer = 10.0f;
    private int buildNo;

    public GameObject[] building2;
    public List<GameObject> carPool2 = new List<GameObject>();
    private float delayTimer2 = 0.2f;
    private float timer2;
    private int buildNo2;

    public GameObject[] building3;
    public List<GameObject> carPool3 = new List<GameObject>();
    private float delayTimer3 = 0.2f;
    private float timer3;
    private int buildNo3;

    public GameObject[] building4;
    public List<GameObject> carPool4 = new List<GameObject>();
    private float delayTimer4 = 0.2f;
    private float timer4;
    private int buildNo4;

    
    public static float speed = 0.7f;
    public static float speed2 = 0.2f;
    bool newSet;
    int countBuildingHit;
    /// <summary>
    /// Static, so stopBuildings and startBuildings affect every spawner at once; Start re-enables
    /// it because statics survive scene reloads.
    /// </summary>
    private static bool createBuildings = true;
    private static bool level2Buildings;

    // Start is called before the first frame update
    void Start()
    {
        timer = delayTimer;
        timer2 = delayTimer2;
        newBuildingTimer = newBuildingsDelayTimer;
        newSet = false;


        createBuildings = true;
        level2Buildings = false;
        SpawnBuildings();
    }

    // Update is called once per frame
    void Update()
    {
    }
    
    public void SpawnBuildings()
    {
        if (createBuildings)
        {
                // At level 2, pools 3 and 4 take the place of pools 1 and 2, with the same 100/50
                // alternation.
                if(!level2Buildings)
                {
                    if (!newSet)
                    {
                        buildNo = Random.Range(0, 4);
                        InstantiateBuilding(transform.position, transform.rotation);

                        // One counter serves both sets: 100 spawns from the first set turn newSet
                        // on, then 50 from the second turn it off, a 150-spawn cycle.
                        countBuildingHit += 1;
                        checkhit();

                    }
                    else
                    {

                        buildNo2 = Random.Range(0, 4);
                        InstantiateBuilding2(transform.position, transform.rotation);
                        countBuildingHit += 1;
                        checkhit2();
                    }
                }
                else{

                    if (!newSet)
                    {
                        InstantiateBuilding3(transform.position, transform.rotation);
                        countBuildingHit += 1;
                        checkhit();

                    }
                    else
                    {

                        buildNo4 = Random.Range(0, 4);
                        InstantiateBuilding4(transform.position, transform.rotation);
                        countBuildingHit += 1;
                        checkhit2();
                    }
                }
        }
    }
    void checkhit()
    {
        // An exact match is enough because the count is zeroed at each switch and grows by one per
        // spawn.
        if (countBuildingHit == 100)
        {
            newSet = true;
            countBuildingHit = 0;

        }
    }
    void checkhit2()
    {
        if (countBuildingHit == 50)
        {
            newSet = false;
            countBuildingHit = 0;
        }
    }


	bool IsBuildingFree(GameObject instance)
	{
		return !instance.activeInHierarchy;
	}

	GameObject InstantiateBuilding(Vector3 position, Quaternion rotation)
	{
		// Find returns the first inactive pooled object, or null when every one is active.
		GameObject instance = carPool.Find(IsBuildingFree);//look in the pool for an inactive building

		if (instance)//If we found it
		{
			instance.transform.position = position; //Spawn it 
			instance.transform.rotation = rotation; //Spawn it 
			instance.SetActive(true);
		}
		else
		{
			// Range(0, 2) excludes 2, so only indices 0 and 1 of building are used here; the array
			// needs at least two entries.
			buildNo = Random.Range(0, 2);
			instance = Instantiate(building[buildNo], position, rotation);//create new one
			// The pool only grows; objects become reusable once DestroyCar deactivates them.
			carPool.Add(instance);//add that building to the pool so that it can be used in future
		}

		return instance;
	}
	void DestroyCar(GameObject car)
	{
		car.SetActive(false);
	}

	bool IsBuildingFree2(GameObject instance)
	{
		return !instance.activeInHierarchy;
	}

	GameObject InstantiateBuilding2(Vector3 position, Quaternion rotation)
	{
		GameObject instance = carPool2.Find(IsBuildingFree);//look in the pool for an inactive building

		if (instance)//If we found it
		{
			instance.transform.position = position; //Spawn it 
			instance.transform.rotation = rotation; //Spawn it 
			instance.SetActive(true);
		}
		else
		{
			buildNo2 = Random.Range(0, 2);
			instance = Instantiate(building2[buildNo2], position, rotation);//create new one
			carPool2.Add(instance);//add that building to the pool so that it can be used in future
		}

		return instance;
	}

	bool IsBuildingFree3(GameObject instance)
	{
		return !instance.activeInHierarchy;
	}

	GameObject InstantiateBuilding3(Vector3 position, Quaternion rotation)
	{
		GameObject instance = carPool3.Find(IsBuildingFree);//look in the pool for an inactive building

		if (instance)//If we found it
		{
			instance.transform.position = position; //Spawn it 
			instance.transform.rotation = rotation; //Spawn it 
			instance.SetActive(true);
		}
		else
		{
			buildNo3 = Random.Range(0, 2);
			instance = Instantiate(building3[buildNo3], position, rotation);//create new one
			carPool3.Add(instance);//add that building to the pool so that it can be used in future
		}

		return instance;
	}

	bool IsBuildingFree4(GameObject instance)
	{
		return !instance.activeInHierarchy;
	}

	GameObject InstantiateBuilding4(Vector3 position, Quaternion rotation)
	{
		GameObject instance = carPool4.Find(IsBuildingFree);//look in the pool for an inactive building

		if (instance)//If we found it
		{
			instance.transform.position = position; //Spawn it 
			instance.transform.rotation = rotation; //Spawn it 
			instance.SetActive(true);
		}
		else
		{
			buildNo4 = Random.Range(0, 2);
			instance = Instantiate(building4[buildNo4], position, rotation);//create new one
			carPool4.Add(instance);//add that building to the pool so that it can be used in future
		}

		return instance;
	}

    public static void stopBuildings(){
        createBuildings = false;
    }

    public static void startBuildings(){
        createBuildings = true;
    }

    /// <summary>
    /// Nothing here sets it back; only Start clears it.
    /// </summary>
    public static void LevelTwo(){
        level2Buildings = true;
    }
}
