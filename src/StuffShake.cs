using UnityEngine;

public class StuffShake : MonoBehaviour {
	
	float perRadian = 0.4f;
	float radius = 1.2f;
	float radian;
	Vector3 oldPos;
	public bool isShake = false;

	// Use this for initialization
	void Start () {
		oldPos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (isShake) {
						// Adds 0.4 radians per frame, so one bob of ±1.2 takes about 16 frames.
						radian += perRadian;
						float value_y = Mathf.Cos (radian) * radius;
						transform.position = oldPos + new Vector3 (0, value_y, 0);
				} 
	}
}
