using UnityEngine;

/// <summary>
/// The end-of-level summary reads how the level ended from here.
/// </summary>
public class PanelSummary : MonoBehaviour {

	public enum FailReason {
		youWereKilledByZombie,
		youWereDrownedByDeadlyWater,
		youWereKilledByDeadlyLava,
	}

	public static bool isWin;
	public static FailReason failReason;
}
