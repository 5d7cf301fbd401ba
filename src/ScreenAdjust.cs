using UnityEngine;

/// <summary>
/// Forces the main camera to 5:3 so the view matches on any screen.
/// </summary>
public class ScreenAdjust : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
		//Set Camera
		Camera.main.aspect = 1.66666666f;
	}

	// Update is called once per frame
	void Update()
	{

	}
}
