using UnityEngine;

public class AdColonyMenu: MonoBehaviour {

	// Use this for initialization
	void Start () {

		GameObject go = new GameObject("myInteGameObject");
        go.AddComponent<AdColonyMenuAd>();
        // Kept across scene loads; each Start of this menu adds another such object.
        DontDestroyOnLoad(go);

		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void onDestroy()
	{

	}
}
