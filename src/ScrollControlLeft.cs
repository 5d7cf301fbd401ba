using UnityEngine;

/// <summary>
/// Only removes this object when the reset flag is set; nothing is scrolled.
/// </summary>
public class ScrollControlLeft : MonoBehaviour
{
	private Material material;
	private Renderer renderer;
	public static float speed = 0.22f;
	private float Timer;
	public static bool slowDown;

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{

		if (BusController.DestroyAllobjects) {
			Destroy (gameObject);
		}



	}
}
