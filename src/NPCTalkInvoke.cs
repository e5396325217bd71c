using UnityEngine;

/// <summary>
/// Aim target labelled Talk; its invoke does nothing in this class.
/// </summary>
public class NPCTalkInvoke : AimInvokeStuff {


	
	// Use this for initialization
	void Start () {
		text = "Talk";
	}
	
	public override void invoke() {

	}
}
