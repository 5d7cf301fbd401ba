/*
 * Sets up AdColony when the component starts and plays a video ad for a zone on request. Start
 * calls Initialize, which registers OnVideoFinished as the finish callback and then configures the
 * SDK. PlayAVideo shows an ad only when AdColony reports one available for that zone, and logs
 * otherwise.
 */
using UnityEngine;

public class AdColonyMenuAd : MonoBehaviour
{
	public AdColonyMenuAd ()
	{
	}
	
	public void Initialize() 
	{
		AdColony.OnVideoFinished = OnVideoFinished;
		AdColony.Configure( "version:1.3,store:google", "YOUR_ADCOLONY_APP_ID", "YOUR_ADCOLONY_ZONE_ID" );
		Debug.Log("startedddddddddddddddddddddddddddddddddddds");	
	}
	
	public void PlayAVideo(string zoneID)
	{
		if(AdColony.IsVideoAvailable( zoneID ))
		{
			Debug.Log("Play AdColony Video");
			AdColony.ShowVideoAd( zoneID );
		}
		else
		{
			Debug.Log("Video Not Available");
		}	
	}
	
	private void OnVideoFinished(bool ad_was_shown)
	{
		Debug.Log("On Video Finished");
	}
	
	void Start ()
	{
		Initialize ();
	}
	
	void Update ()
	{
	
	}
}
