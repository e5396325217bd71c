/*
 * Ammo pickup. When a Player-tagged collider enters, it resets every weapon's holder count to its
 * maximum and calls FillBulletAndHolder on the aim. It then runs registered callbacks, plays the
 * holder sound, shows a bullet sign and destroys itself.
 */
using UnityEngine;

public class BulletSupply : MonoBehaviour {

	public MyDelegate myDelegate;
	int power = 100;
	
	public void SetMyDelegate(MyDelegate.MyDelegateMethod f) {
		if(myDelegate == null){
			myDelegate = new MyDelegate();
		}
		myDelegate.myDelegateMethod += f;
	}
	// Use this for initialization
	void Start () {
		
	}
	void OnTriggerEnter(Collider collider) {
		if(!(collider.gameObject.CompareTag("Player")))return;
		
		foreach(Weapon w1 in CommonUtil.weaponObj.weaponInfos) {
			w1.currentBulletHolderCount = w1.maxBulletHolderCount;
		}
		CommonUtil.aim.FillBulletAndHolder();

		if(myDelegate!=null){
			myDelegate.Do();
		}
		CommonUtil.soundManagerGameScene.PlayOneShotMine(CommonUtil.soundManagerGameScene.audioClipGetBulletHolder);
		CommonUtil.PopInteractiveStuffSign ( transform.position,CommonUtil.InteractiveStuffType.bullet);
		Destroy (gameObject);
	}
	
}
