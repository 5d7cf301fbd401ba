using UnityEngine;

public class AdColonyMenu: MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Kept across scene loads, so a later Start of this menu finds it and adds no other.
		if (GameObject.Find("myInteGameObject"))
			return;
		GameObject go = new GameObject("myInteGameObject");
        go.AddComponent<AdColonyMenuAd>();
        DontDestroyOnLoad(go);

		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void onDestroy()
	{

	}
}
