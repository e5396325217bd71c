/*
 * Collectable pickup. A Player-tagged collider entering plays the collect sound, records the
 * collection through CommonUtil, pops the sign for stuffType here and destroys the object.
 */
using UnityEngine;

public class UserInteractiveStudff : MonoBehaviour {
	
	public CommonUtil.InteractiveStuffType stuffType;
	void Start () {
		
	}
	void OnTriggerEnter(Collider collider) {
		if(!(collider.gameObject.CompareTag("Player")))return;
		CommonUtil.soundManagerGameScene.PlayOneShotMine(CommonUtil.soundManagerGameScene.audioClipGetCollectableStuff);

		CommonUtil.GetCollectionStuff();
		CommonUtil.PopInteractiveStuffSign ( transform.position,stuffType);
		Destroy (gameObject);
	}
	
}
