/*
 * When a Player-tagged collider enters, every listed GameObject is activated and then this trigger
 * object is destroyed.
 */
using UnityEngine;

public class ColliderTrigger : MonoBehaviour {

	public GameObject[] gameObjects;
	

	void OnTriggerEnter(Collider collider) {
		if(!(collider.gameObject.CompareTag("Player")))return;
		for(int i = 0;i < gameObjects.Length;i++) {
			gameObjects[i].active = true;
		}
		Destroy (gameObject);
	}
}
