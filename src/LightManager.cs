/*
 * Places one street light at this object's own transform when the scene starts. It takes an
 * inactive light from lightsPool when one exists and otherwise instantiates a random prefab.
 */
using UnityEngine;

public class LightManager : MonoBehaviour
{

    public GameObject StreetLight;

    public float Angle;

    public GameObject[] myLights;

    int LightsNo;

    public System.Collections.Generic.List<GameObject> lightsPool = new System.Collections.Generic.List<GameObject>();

    // Use this for initialization
    void Start()
    {

        SpawnLight();


    }

    // Update is called once per frame
    void Update()
    {


    }


    public void SpawnLight()
    {

        InstantiateLights(transform.position, transform.rotation);

    }

    private bool IsLightFree(GameObject light)
    {

        return !light.activeInHierarchy;

    }

    GameObject InstantiateLights(Vector3 position, Quaternion rotation)
    {

        // Find returns the first inactive light, or null when every light is active or the pool is
        // empty.
        GameObject light = lightsPool.Find(IsLightFree);
        if (light)
        {

            light.transform.position = position;
            light.transform.rotation = rotation;
            light.SetActive(true);
        }

        else
        {

            // This yields 0 or 1, so myLights needs at least two prefabs.
            LightsNo = UnityEngine.Random.Range(0, 2);

            // New lights face the Angle yaw instead of the passed rotation, which only reused
            // lights take.
            light = Instantiate(myLights[LightsNo], position, Quaternion.Euler(0f, Angle, 0f));

            lightsPool.Add(light);

        }

        return light;
    }

    void DestroyCar(GameObject car)
    {
        car.SetActive(false);
    }
}
