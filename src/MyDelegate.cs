using UnityEngine;

/// <summary>
/// Callbacks that a stuff runs when the player reaches it; Do runs them only when one is attached.
/// </summary>
public class MyDelegate {
	public delegate void MyDelegateMethod();
	public MyDelegateMethod myDelegateMethod;

	public void Do(){
		if(myDelegateMethod != null){
			myDelegateMethod();
		}
	}
}
