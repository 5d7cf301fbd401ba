/*
 * Shows frame rate and frame time on a hidden GUIText object that it creates on demand, refreshing
 * about once per second of real time.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ShowFps : MonoBehaviour
{
	GUIText gui;
	float updateInterval = 1.0f;
	double lastInterval;
	int frames = 0;
	
	
	
	public void Start ()
	{
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	}
	public void OnDisable()
	{
		if (gui)
			DestroyImmediate(gui.gameObject);
	}
	public void Update ()
	{
		++frames;
		float timeNow = Time.realtimeSinceStartup;
		if (timeNow > lastInterval + updateInterval)
		{
			if (!gui)
			{
				GameObject go = new GameObject("FPS Display", typeof(GUIText));
				go.hideFlags = HideFlags.HideAndDontSave;
				go.transform.position = Vector3.zero;
				gui = go.GetComponent<GUIText>();
				gui.pixelOffset = new Vector2(5, 55);
			}
			
			// Frames are counted over the elapsed interval: 90 frames in 1.5 s give 60 FPS and
			// 16.7 ms, and the Max guard keeps a zero rate from dividing by zero.
			float fps = (float)(frames / (timeNow - lastInterval));
			float ms = 1000.0f / Mathf.Max(fps, 0.00001f);
			gui.text = ms.ToString("f1") + "ms " + fps.ToString("f2") + "FPS";
			frames = 0;
			lastInterval = timeNow;
		}
	}
}
