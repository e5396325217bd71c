/*
 * Home-screen controller. Start looks up the start panel and the pick-weapon sprite by path and
 * name and hooks their clicks to load PreScene or SceneWeaponPick. Update spins this object with
 * touch.
 */
using UnityEngine;

public class HomeScene : MonoBehaviour {

	GameObject button;
	GameObject buttonPickWeapon;
	// Use this for initialization
	void Start () {
		button = GameObject.Find("UI Root/Panel PanelTextureStart");
		buttonPickWeapon = GameObject.Find ("SpritePickWeapon");
		UIEventListener.Get(button).onClick = ButtonClick;
		UIEventListener.Get(buttonPickWeapon).onClick = PickWeapon;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				Vector2 touchDeltaPosition = Input.GetTouch (0).deltaPosition;
				// Each pixel of horizontal finger drag turns the object one degree about the world
				// Y axis.
				transform.Rotate (0, touchDeltaPosition.x, 0, Space.World);
						}
				}

	}

	void ButtonClick(GameObject button) {
		Vector3 targetPos = new Vector3(0,360,0);
		TweenRotation.Begin(button,1,Quaternion.Euler(targetPos));
		Application.LoadLevel("PreScene");
		
	}

	void PickWeapon(GameObject button) {
		Application.LoadLevel("SceneWeaponPick");

	}
}
