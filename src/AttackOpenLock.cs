/*
 * Enemy subclass: Start calls InitEnemy with wholeBlood cast to int, and FixedUpdate calls
 * SetAppendentAngle.
 */
using UnityEngine;

public class AttackOpenLock : Enemy {

	bool isDead = false;

	// Use this for initialization
	void Start () {
		InitEnemy((int)wholeBlood, 1f);
	}
	
	void FixedUpdate () {

		SetAppendentAngle ();
	}
	

}
