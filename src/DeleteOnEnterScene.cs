using UnityEngine;

public class DeleteOnEnterScene : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        // Removed as soon as the scene loads, so the object exists only while editing.
        Destroy(gameObject);
	}
}
