using UnityEngine;

/// <summary>
/// Base of everything that has health and can be hurt: the player, oil drums and enemies.
/// </summary>
public class StuffHurtable : MonoBehaviour {

	public enum HurtType {
		body,
	}

	public float wholeBlood;
	public float blood;
	public bool isValid = true;

	public void InitBlood () {
		blood = wholeBlood;
		isValid = true;
	}

	public void InitBlood (float wholeBlood) {
		this.wholeBlood = wholeBlood;
		InitBlood();
	}

	public virtual float GetHurt(int weaponType, HurtType hurtType, float harm, bool isTransmit) {
		blood -= harm;
		return harm;
	}
}
