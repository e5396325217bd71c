/*
 * Subclass whose invoke does nothing; AimInvokeDialog attaches it to child colliders.
 */
using UnityEngine;

public class AimInvokeStuffConcrete : AimInvokeStuff {

	public override void invoke () {
	}
}
