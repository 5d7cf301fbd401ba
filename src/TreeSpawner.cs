/*
 * Spawns a tree at this object's position at random intervals while the static createTrees flag is
 * set. It reuses inactive trees from a pool before creating new ones.
 */
using System.Collections.Generic;
using UnityEngine;

public class TreeSpawner : MonoBehaviour {
   
	public GameObject[] Trees;
    public List<GameObject> treePool = new List<GameObject>();
    public static bool createTrees = true;
    /// <summary>
    /// The first spawn comes 2 seconds after Start; later gaps are drawn between 1 and 2 seconds.
    /// </summary>
    private float delayTimer = 2f;
	private float timer;

    private int buildNo;
    private bool newSet;
    private int setCount;

    void Start ()
    {
        timer = delayTimer;
        newSet = false;
        // Reset here because a static value carries over from earlier runs of the scene.
        createTrees = true;
	}
	
	void Update () 
	{
        if (createTrees)
        {
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                // instantiating a random tree
                InstantiateTree(transform.position, transform.rotation);
                setCount += 1;
                checkhit();

                // Wait between 1 and 2 seconds for next spawn
                delayTimer = Random.Range(1f, 2f);
                timer = delayTimer;
            }
        }   
    }

    private void checkhit()
    {
        // After every 100th spawn, the count wraps to zero and newSet is raised.
        if (setCount == 100)
        {
            newSet = true;
            setCount = 0;
        }
    }

    private void checkhit2()
    {
        if (setCount == 50)
        {
            newSet = false;
            setCount = 0;
        }
    }

    bool IsTreeFree(GameObject tree)
    {
        return !tree.activeInHierarchy;
    }

    GameObject InstantiateTree(Vector3 position, Quaternion rotation)
    {
        // Find returns the first inactive pooled tree, or null if the pool is empty or all of its
        // trees are active.
        GameObject tree = treePool.Find(IsTreeFree);
        if (tree)
        {
            tree.transform.position = position;
            tree.transform.rotation = rotation;
            tree.SetActive(true);
        }
        else
        {
            // Integer Random.Range excludes the upper bound, so it picks only Trees[0] or
            // Trees[1]; Trees needs at least two entries.
            buildNo = Random.Range(0, 2);

            tree = Instantiate(Trees[buildNo], position, rotation);
            // New trees join the pool so they can be reused once something deactivates them.
            treePool.Add(tree);
        }
        return tree;
    }
    void DestroyCar(GameObject car)
    {
        car.SetActive(false);
    }
}
