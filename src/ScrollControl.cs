using UnityEngine;

/// <summary>
/// Scrolls the texture sideways at a rate set by speed.
/// </summary>
public class ScrollControl : MonoBehaviour
{
	private Material material;
	private Renderer renderer;
	public static float speed = 0.22f;
	private float Timer;
	public static bool slowDown;

	// Use this for initialization
	void Start()
	{
		// Resets the shared static speed each time a scroller starts.
		speed = 0.22f;
		renderer = GetComponent<Renderer>();
		slowDown = false;

		Timer = 1.0f;
	}

	// Update is called once per frame
	void Update()
	{
		// Based on total time, so changing speed jumps the offset, not just the rate.
		float offset = Time.time * speed;
		// Reading renderer.material makes a per-object copy of the material.
		renderer.material.mainTextureOffset = new Vector2(-offset, 0);
		

	
	}
}
