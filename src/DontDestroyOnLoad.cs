using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Called in Start, so a scene change before Start runs still destroys this object.
        DontDestroyOnLoad(gameObject);
	}
}
