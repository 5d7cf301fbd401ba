using UnityEngine;
using System.Collections.Generic;

public class HouseManager : MonoBehaviour 
{
	public List<GameObject> HousePool = new List<GameObject>();
	public GameObject CurrentHouse;
	public GameObject[] HousePrefabs;
	private int HouseNo;
	public int NumberItems;
	public float Angle;
	
	// Use this for initialization
	void Start () 
	{
		for(int i = 0; i < NumberItems; i ++)
		{
			SpawnHouse();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	/// <summary>
	/// Places the next house at the previous house's first grandchild, so CurrentHouse must be set
	/// before Start chains NumberItems houses.
	/// </summary>
	public void SpawnHouse()
	{
		CurrentHouse = InstantiateHouse(CurrentHouse.transform.GetChild(0).transform.GetChild(0).position, Quaternion.Euler(0,Angle,0));
	}
	
	bool IsHouseFree(GameObject house)
	{
		return !house.activeInHierarchy;
	}
	
	/// <summary>
	/// Reuses the first inactive pooled house. Otherwise it spawns one of prefabs 0 to 4, so
	/// HousePrefabs needs five entries. Both take the given rotation.
	/// </summary>
	GameObject InstantiateHouse(Vector3 position, Quaternion rotation)
	{
		GameObject instance = HousePool.Find(IsHouseFree);
		
		if(instance)
		{
			instance.transform.position = position;
			instance.transform.rotation = rotation;
			instance.SetActive(true);
		}
		else
		{
			HouseNo = Random.Range(0,5);
			instance = Instantiate(HousePrefabs[HouseNo], position, rotation);
			HousePool.Add(instance);
		}
		
		return instance;
	}
	
	void DestroyCar(GameObject car)
	{
		car.SetActive(false);
	}
}
