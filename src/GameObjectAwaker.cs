using UnityEngine;

public class GameObjectAwaker : MonoBehaviour {

	GameObject objAwake;
	int validTime;
	int counter;//计数
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		counter ++;
		// validTime counts frames, not seconds; e.g. 30 wakes the object on the 31st Update.
		if(counter  > validTime) {
			objAwake.SetActiveRecursively(true);
			DestroyImmediate(this.gameObject);
		}
	}

	public void SetValues(GameObject g ,int validT) {
		objAwake = g;
		validTime = validT;
	}
}
