using UnityEngine;

/// <summary>
/// The menu's head panel (gold and diamonds) and its numbered widgets.
/// </summary>
public class CameraShiftUI : MonoBehaviour {

	public static CameraShiftUI instance;
	public UILabel labelGold;
	public UILabel labelDiamond;
	public GameObject[] uiWidgets;

	void Awake () {
		instance = this;
	}

	public static void RefreshPanelHead () {
		instance.labelGold.text = PlayerPrefs.GetInt("3", 0).ToString();
		instance.labelDiamond.text = PlayerPrefs.GetInt("4", 0).ToString();
	}

	public static void RemoveUIWidget (int index) {
		instance.uiWidgets[index].active = false;
	}
}
