using UnityEngine;

public class PlayerCage : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Only the renderer is removed, so the object stays in place but is no longer drawn.
        Destroy(gameObject.GetComponent<Renderer>());
	}
}
