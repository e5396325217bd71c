/*
 * Health pickup. When a Player-tagged collider enters, it runs any registered callbacks, plays the
 * pickup sound, adds 1000 blood to the player, shows a heart sign and destroys itself.
 */
using UnityEngine;

public class BloodDrug : MonoBehaviour {

	public MyDelegate myDelegate;
	int power = 1000;
	
	/// <summary>
	/// The holder is created on first registration, and later calls add to the same multicast
	/// delegate.
	/// </summary>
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
		if(myDelegate!=null){
			myDelegate.Do();
		}
		CommonUtil.soundManagerGameScene.PlayOneShotMine(CommonUtil.soundManagerGameScene.audioClipToolBloodDrug);
		CommonUtil.AddPlayerBlood ( power);
		CommonUtil.PopInteractiveStuffSign ( transform.position,CommonUtil.InteractiveStuffType.heart);
		Destroy (gameObject);
	}

}
