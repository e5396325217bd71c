/*
 * Floating hit marker. startEnlargingAndFloating places it one unit behind and three above its
 * parent and picks a random upward drift. FixedUpdate keeps it facing the main camera, drifts it
 * for 11 steps (counter 0 to 10), then deactivates it.
 */
using UnityEngine;

public class HitSign : MonoBehaviour {

	int counter = -1;
	Vector3 originScale;


	bool isEnlarging = false;
	Vector3  spaceAdd;

	// Use this for initialization
	void Start () {

	}
	
	void FixedUpdate () {
		if (isEnlarging) {
			transform.LookAt(Camera.main.transform);

			if(counter>10) {
				isEnlarging = false;
				gameObject.active = false;
			}else {
				transform.position += spaceAdd;
			}
			counter++;
		}
	}

	public void startEnlargingAndFloating() {
		// A call while already floating is ignored, so the drift is not restarted; the marker
		// needs a parent.
		if(! isEnlarging) {
			isEnlarging = true;
			counter = 0;
			transform.position = transform.parent.position -transform.parent.forward +transform.parent.up*3;

			spaceAdd.Set(Random.Range(-0.1f,0.1f),Random.Range(0.05f,0.1f),Random.Range(-0.1f,0.1f));
		}

	}
}
