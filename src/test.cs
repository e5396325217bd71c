using UnityEngine;

public class test : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        // Each frame turns 1% of the remaining angle toward yaw 90, so it slows near the target
        // and depends on frame rate.
        transform.rotation = Quaternion.Slerp(transform.rotation ,Quaternion.Euler(0,90,0), 0.01f);
	}
}
