/*
 * Holds node transforms and returns the world position of the node at an index.
 */
using UnityEngine;

public class BWayPoints : MonoBehaviour 
{
	
	public Transform[] nodes;
	
	public Vector3 GetNodePos(int id)
	{
		return nodes[id].position;
	}
}
