/*
 * Spawns a chain of houses on the first frame from a pool that reuses deactivated houses before
 * instantiating random prefabs. Start arms the createHouse flag, then Update calls SpawnHouse
 * repeatedly. SpawnHouse both reads and replaces CurrentHouse, so CurrentHouse must already be
 * assigned when the first frame runs.
 */
using UnityEngine;

public class HouseManager2 : MonoBehaviour
{

    public GameObject CurrentHouse;
    public GameObject[] HousePrefabs;
    int HouseNo;

    public int NumberItems;

    public float Angle;

    public System.Collections.Generic.List<GameObject> HousePool = new System.Collections.Generic.List<GameObject>();

    bool createHouse;

    // Use this for initialization
    void Start()
    {

        createHouse = true;
        NumberItems = 10;


    }

    // Update is called once per frame
    void Update()
    {

        if (createHouse == true)
        {

            for (int i = 0; i < NumberItems; i++)
            {

                SpawnHouse();

                // Start sets NumberItems to 10, so the flag clears on the first pass, but the loop
                // still completes all ten spawns.
                if (NumberItems == 10)
                {

                    createHouse = false;
                }
            }
        }

    }


    public void SpawnHouse()
    {

        // Each new house goes at the second child of the first child of the current house, so
        // every prefab needs that hierarchy.
        CurrentHouse = InstantiateHouse(CurrentHouse.transform.GetChild(0).transform.GetChild(1).position, Quaternion.Euler(0f, Angle, 0f));

    }

    private bool IsHouseFree(GameObject house)
    {

        return !house.activeInHierarchy;

    }

    GameObject InstantiateHouse(Vector3 position, Quaternion rotation)
    {

        GameObject house = HousePool.Find(IsHouseFree);
        if (house)
        {

            house.transform.position = position;
            house.transform.rotation = rotation;
            house.SetActive(true);
        }

        else
        {

            // The integer overload of Range excludes its maximum, giving 0 to 4, so HousePrefabs
            // needs at least five entries.
            HouseNo = UnityEngine.Random.Range(0, 5);

            // New houses take the given rotation, as reused ones do.
            house = Instantiate(HousePrefabs[HouseNo], position, rotation);

            HousePool.Add(house);

        }

        return house;
    }

    /// <summary>
    /// Deactivating an object hands it back to the pool, since IsHouseFree treats inactive objects
    /// as free.
    /// </summary>
    void DestroyCar(GameObject car)
    {
        car.SetActive(false);
    }
}
