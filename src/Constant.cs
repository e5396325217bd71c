using UnityEngine;

public class Constant {

	public static Color colorGreen = new Color(0.25f, 0.85f, 0.25f);
	// Row of the weapon table given by the daily bonus on day 2.
	public static int dailyBonusWeaponID = 2;
}
