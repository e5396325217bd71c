using UnityEngine;

/// <summary>
/// Labels the aim target Open; invoking it does nothing in this class.
/// </summary>
public class AimOpenLock : AimInvokeStuff {

	// Use this for initialization
	void Start () {
		text = "Open" ;
	}
	
	public override void invoke () {
	
	}
	

}
