/*
 * Counts frames and, once per updateInterval of real time, turns them into a frame rate that OnGUI
 * shows.
 */
using UnityEngine;

public class FPSOutputer : MonoBehaviour 
{
	public float updateInterval = 0.5F;
 
	private double lastInterval;
 
	private int frames = 0;
 
	private float fps;
	string logInfo;
 
	void Start()
	{
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	}

	void Update() 
	{
		++frames;
		float timeNow = Time.realtimeSinceStartup;
		if (timeNow > lastInterval + updateInterval) 
		{
			// For example, 30 frames over 0.5 s gives 60.
			fps = (float)(frames / (timeNow - lastInterval));
			frames = 0;
			lastInterval = timeNow;
		}
	}
 
	void OnGUI()
	{
		logInfo = "fps:" + fps.ToString("f2");
		GUI.Label(new Rect(400,0,300,300),logInfo);
	}
}
