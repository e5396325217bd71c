/*
 * Abstract base for aimable interactive objects, holding a label, validity flag, button type,
 * top-parent name and an abstract invoke.
 */
using UnityEngine;

public abstract class AimInvokeStuff : MonoBehaviour {

	public string topParent;
	public string text;//调用的名称 当是NPC的时候是NPC talk
	public abstract void invoke();

	public bool valid = true;
	public AimInvokeButton.AimInvokeButtonType type = AimInvokeButton.AimInvokeButtonType.typeStuffCollectable;

}
