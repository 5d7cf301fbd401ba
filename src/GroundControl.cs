using UnityEngine;
using DG.Tweening;

public class GroundControl : MonoBehaviour {

	Material material;
	Renderer renderer;

	public static float speed=0.5f;

	float Timer;

	public static bool slowDown;

	// Use this for initialization
	void Start () {

		// Static fields keep their value across scene loads, so speed is reset to 0.5 here.
		speed = 0.5f;

		renderer = GetComponent<Renderer>();

		// Cleared on start so a slow-down left over from the last run does not carry over.
		slowDown = false;

		Timer = 1.0f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
