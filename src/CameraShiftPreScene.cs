using UnityEngine;

/// <summary>
/// Shows and hides the game scene's numbered UI panels.
/// </summary>
public class CameraShiftPreScene : MonoBehaviour {

	public static CameraShiftPreScene instance;
	public GameObject[] uis;

	void Awake () {
		instance = this;
	}

	public static void AddUI (int index) {
		instance.uis[index].active = true;
	}

	public static void RemoveUI (int index) {
		instance.uis[index].active = false;
	}
}
