/*
 * Signs the player in when the scene starts, first through Unity's Social API and then, if Play
 * Games reports no signed-in user, through PlayGamesPlatform directly, logging each outcome.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.UI;
using GooglePlayGames.BasicApi;


public class Login : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Social.localUser.Authenticate((bool success)=>
			{
				if(success)
				{
					Debug.Log("Login Sucess");
				}
				else{
					Debug.Log("Login failed");
				}
			});


		// This is checked right after the first request, whose callback may not have run yet.
		if(!PlayGamesPlatform.Instance.localUser.authenticated == true)
		PlayGamesPlatform.Instance.Authenticate((bool success)=>
			{

			if (success == true)
			{

							Debug.Log("Login Sucess");
			}  

			else
			{
						Debug.Log("Login failed");

			}

			},true);

		else{
			Debug.Log("We're already signed in");
		}


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
