/*
 * Fades a corpse out while lifting it. goToHeaven sets the gun's visibility, plays the "tianshi"
 * animation and starts the fade, which Update then advances once per frame.
 */
using UnityEngine;

public class Corpse : MonoBehaviour {

	public GameObject gun;
	public GameObject[] gs;
	int counter = 0;
	float alpha = 0.5f;
	bool isGoToHeaven = false;

	void Start () {
	
	}
	
	public void goToHeaven(bool isShowGun) {
		if(!isShowGun){gun.active = false;}
		gun.active = isShowGun;
		isGoToHeaven = true;
		animation.Play("tianshi");
	}


	// Update is called once per frame
	void Update () {
		if (isGoToHeaven) {
		
			// Alpha starts at 0.5 and drops 0.01 per frame, so about 50 frames pass, each raising
			// the object 0.1 units, before it is destroyed. Writing to sharedMaterial changes
			// every renderer using those materials.
			if(alpha>0){
				counter ++;
				for(int i = 0;i < gs.Length ; i++) {
					gs[i].renderer.sharedMaterial.color = new Color(gs[i].renderer.sharedMaterial.color.r, gs[i].renderer.sharedMaterial.color.g
				                                                ,gs[i].renderer.sharedMaterial.color.b,alpha);
				}
				alpha -= 0.01f;
				transform.position +=Vector3.up*0.1f;
			}else
			{
				Destroy(this.gameObject);
			}
	}
	}
}
