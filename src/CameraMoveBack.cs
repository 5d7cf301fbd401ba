/*
 * Nudges the camera forward or back in short timed moves, driven by static flags that other code
 * sets. In the first sequence, setting isAccBwd moves the camera back for 0.6 s, then waits, then
 * moves it forward for 0.6 s. The second sequence does the same with 1 s moves and a 1.2 s wait.
 * Both translate at one unit per second for equal times, so the camera ends each cycle about where
 * it began.
 */
using UnityEngine;

public class CameraMoveBack : MonoBehaviour 
{
	public static bool isAccFwd;
	public static bool isAccBwd;
	private bool isAccNml;
	private float speed;
	private float Timer;
	private float Timer1;
	
	public static bool isAccFwd2;
	public static bool isAccBwd2;
	private bool isAccNml2;
	private float Timer2;
	private float Timer3;
	
	// Use this for initialization
	void Start () 
	{
		isAccFwd = false;
		isAccBwd = false;
		isAccNml = false;
		Timer = 0.6f;
		Timer1 = 0.9f;
		
		isAccFwd2 = false;
		isAccBwd2 = false;
		isAccNml2 = false;
		Timer2 = 1;
		Timer3 = 1.2f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// In this chain, forward takes precedence over backward, and the wait runs only when
		// neither move is set.
		if(isAccFwd)
		{
			MoveCamFwd();
		}
		else if(isAccBwd)
		{
			MoveCamBwd();
		}
		else if(isAccNml)
		{
			MoveCamNml();
		}
		
		if(isAccFwd2)
		{
			MoveCamFwd2();
		}
		else if(isAccBwd2)
		{
			MoveCamBwd2();
		}
		// Unlike the first chain, the wait is checked separately here, so it can run in the same
		// frame as a move.
		if(isAccNml2)
		{
			MoveCamNml2();
		}
	}
	
	public void MoveCamNml()
	{
		Timer1 -= Time.deltaTime;
		
		if(Timer1 <= 0)
		{
			isAccFwd = true;
			isAccNml = false;
			// Timer1 resets to 1 rather than its starting 0.9, so every wait after the first lasts
			// 1 s.
			Timer1 = 1;
		}
		else
		{
		}
	}
	
	public void MoveCamFwd()
	{
		// Timer is shared with MoveCamBwd, and both reset it to 0.6 when they finish, so each move
		// in this chain lasts about 0.6 s.
		Timer -= Time.deltaTime;
		
		if(Timer <= 0)
		{
			isAccFwd = false;
			Timer = 0.6f;
		}
		else
		{
			transform.Translate(Vector3.forward * Time.deltaTime);
		}
	}
	
	
	public void MoveCamBwd()
	{
		Timer -= Time.deltaTime;
		
		if(Timer <= 0)
		{
			isAccNml = true;
			isAccBwd = false;
			Timer = 0.6f;
		}
		else
		{
			transform.Translate(Vector3.back * Time.deltaTime);
		}
	}
	
	public void MoveCamNml2()
	{
		Timer3 -= Time.deltaTime;
		
		if(Timer3 <= 0)
		{
			isAccFwd2 = true;
			isAccNml2 = false;
			Timer3 = 1.2f;
		}
		else
		{
		}
	}
	
	public void MoveCamFwd2()
	{
		Timer2 -= Time.deltaTime;
		
		if(Timer2 <= 0)
		{
			isAccFwd2 = false;
			Timer2 = 1;
		}
		else
		{
			transform.Translate(Vector3.forward * Time.deltaTime);
		}
	}
	
	
	public void MoveCamBwd2()
	{
		Timer2 -= Time.deltaTime;
		
		if(Timer2 <= 0)
		{
			isAccNml2 = true;
			isAccBwd2 = false;
			Timer2 = 1;
		}
		else
		{
			transform.Translate(Vector3.back * Time.deltaTime);
		}
	}
}
