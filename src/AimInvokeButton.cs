/*
 * Holds only an enum of two invoke-button kinds, with no behaviour.
 */
using UnityEngine;

public class AimInvokeButton : MonoBehaviour {

	public enum AimInvokeButtonType {
		typeStuffCollectable,
		typeDialog,
	}
}
