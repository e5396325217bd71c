/*
 * One-shot trigger: the first Player-tagged collider to enter runs any registered callbacks, then
 * the object destroys itself.
 */
using UnityEngine;

public class CollideInvoker : MonoBehaviour {


	public MyDelegate myDelegate;
	
	public void SetMyDelegate(MyDelegate.MyDelegateMethod f) {
		if(myDelegate == null){
			myDelegate = new MyDelegate();
		}
		myDelegate.myDelegateMethod += f;
	}

	void OnTriggerEnter(Collider collider) {
		if(!(collider.gameObject.CompareTag("Player")))return;
		if(myDelegate!=null){
			myDelegate.Do();
		}
		Destroy (gameObject);
	}

}
