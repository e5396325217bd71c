using UnityEngine;

public class RolePickScene : MonoBehaviour {
    GameObject buttonPickWeapon ;
	// Use this for initialization
	void Start () 
    {
        // The back button is found by the object name "SpriteBack"; clicking it loads HomeScene.
        buttonPickWeapon = GameObject.Find("SpriteBack");
        UIEventListener.Get(buttonPickWeapon).onClick = PickWeapon;
    
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
    private void PickWeapon(GameObject button) { Application.LoadLevel("HomeScene"); }
}
