/*
 * After caching its transform in Start, the object turns _RotationSpeed degrees about its local
 * down axis every physics step.
 */
using UnityEngine;

public class SelfRotate : MonoBehaviour {

	public float _RotationSpeed = 3;
	Transform t;
	
	// Use this for initialization
	void Start () {
		t = transform;
	}

	void FixedUpdate () {

		t.Rotate(Vector3.down* _RotationSpeed);
	
	}
}
