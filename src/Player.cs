/*
 * The player's health. Start records the player's scale and the main camera's pose. GetHurt
 * flashes UI layer 2 for 0.07 s, lowers blood and updates the bar. The first time blood hits zero
 * while isValid holds, it ends the level as killed by zombie and hides the bar's foreground. The
 * other methods set, heal, or read blood as a percentage.
 */
using UnityEngine;

public class Player : StuffHurtable {

	public float userSpeed;
	public float damageDefense;
	Vector3 playerScaleOrigin;
	public UISlider myBloodBar;
	GameObject playerCorpse;


	Vector3 mainCameraPositionOrigin;
	Quaternion mainCameraRotationOrigin;

	float reinstance = 10;
	// Use this for initialization
	void Start () {
		InitBlood ();
		playerScaleOrigin = CommonUtil.player.transform.localScale;
		mainCameraPositionOrigin = Camera.mainCamera.transform.localPosition;
		mainCameraRotationOrigin = Camera.mainCamera.transform.rotation;
	}

	/// <summary>
	/// Always returns 0 regardless of the harm taken.
	/// </summary>
	public override float GetHurt(int weaponType, HurtType hurtType, float harm, bool isTransmit) {
		CameraShiftPreScene.AddUI (2);
		StartCoroutine(DelayToInvoke.DelayToInvokeDo(()=>{
			CameraShiftPreScene.RemoveUI(2);
		},0.07f));//长一点，因为忽上忽下时会概率性闪现
		blood -= harm;
		if(myBloodBar) {
			myBloodBar.value = blood/wholeBlood;
		}

		if (blood < 0) {
			blood = 0;

		}

		// Clearing isValid makes this block run at most once until something sets it again; later
		// hits still lower blood.
		if(isValid&&blood<=0) {
			CommonUtil.EndLevel(false,PanelSummary.FailReason.youWereKilledByZombie);
			myBloodBar.transform.Find("Foreground").gameObject.active = false;
			isValid = false;
			return 0;
		}
		return 0;
	}

	public void InitBlood(int levelID) {
		// Example: level 5 gives 20*5+400 = 500 blood.
		wholeBlood = 20*levelID + 400;
		blood = wholeBlood;
		myBloodBar.transform.Find ("Foreground").gameObject.active = true;
		myBloodBar.value = blood/wholeBlood;
	}

	public void AddBlood(int point) {
		// Healing is capped: blood 450 of 500 plus 100 gives 500, not 550.
		if (blood + point < wholeBlood) {
			blood += point;
		} else {

			blood = wholeBlood; 
		}
		myBloodBar.value = blood/wholeBlood;
	}

	public void ApplyDamage(int weaponType, float damage)
	{
		// Damage is truncated first, so 12.9 counts as 12.
		GetHurt (weaponType, HurtType.body, (int)damage, true);
	}

	public int GetBloodRatio() {
		// Percentage truncated to an int: 333 of 500 gives 66.
		return (int)(blood*100 / wholeBlood);
	}
	
}
