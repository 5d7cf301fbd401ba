using UnityEngine;

public class CarsSpawnerLeft : MonoBehaviour
{
	public static CarsSpawnerLeft Instance;
	// Names of the waypoint paths that the left cars may take, set in the scene.
	public string[] ways;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// One of the path names, picked at random.
	/// </summary>
	public string Ways()
	{
		return ways[Random.Range(0, ways.Length)];
	}
}
