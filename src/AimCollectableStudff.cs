/*
 * Collectable target labelled "Collect" whose invoke calls CommonUtil.GetCollectionStuff.
 */
using UnityEngine;

public class AimCollectableStudff : AimInvokeStuff {


	// Use this for initialization
	void Start () {
		type = AimInvokeButton.AimInvokeButtonType.typeStuffCollectable;
		text = "Collect";
	}
	
	public override void invoke () {
		CommonUtil.GetCollectionStuff();
	}
}
