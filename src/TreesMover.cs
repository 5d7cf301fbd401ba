/*
 * Deactivates its own GameObject, rather than destroying it, when the static
 * BusController.DestroyAllobjects flag is set or when it collides with an object tagged BuildDest
 * or Buildings.
 */
using UnityEngine;

public class TreesMover : MonoBehaviour {

	public static float speed = 4f;


    void Start ()
    {
	
	}

	void Update ()
    {
        if (BusController.DestroyAllobjects)
        {
        this.gameObject.SetActive(false);
        }

	}

    void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.tag == "BuildDest")
        {
            this.gameObject.SetActive(false);
        }

        if (col.gameObject.tag == "Buildings")
        {
            this.gameObject.SetActive(false);
        }
    }

}
