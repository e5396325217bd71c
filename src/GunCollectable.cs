/*
 * Weapon pickup. Start swaps the placeholder mesh for the model of weapon GunNo, placed on the
 * Default layer. Touching it as Player shifts the aim to that gun, destroys the pickup and runs
 * any registered callbacks.
 */
using UnityEngine;

public class GunCollectable : MonoBehaviour {
	
	public int GunNo = 1;
	MyDelegate gunCollectableDelegate;

	void Start () {

		// Index 0 and indices at or beyond the weapon count are skipped, leaving the placeholder
		// mesh visible. With 4 weapons, only GunNo 1 to 3 build a model.
		if(GunNo>0&&GunNo<CommonUtil.weaponObj.weaponInfos.Count){
			
			Weapon w = CommonUtil.weaponObj.weaponInfos[GunNo];
			
			Object gunCollectablePrefab = CommonUtil.commonUtilMono.GetWeaponModel(w.modelName); 
			
			GameObject gunCollectable = Instantiate (gunCollectablePrefab)as GameObject;
			gunCollectable.transform.localPosition = transform.localPosition;
			gunCollectable.transform.localScale = transform.localScale;
			gunCollectable.transform.localRotation = transform.localRotation;
			gunCollectable.transform.parent = transform;
			int layer = LayerMask.NameToLayer("Default");
			gunCollectable.layer = layer;
			// Passing true includes inactive children, so every transform under this object, the
			// spawned model included, gets the Default layer.
			Transform[] tf = GetComponentsInChildren<Transform>(true);
			if(tf!=null&&tf.Length>0){//更改层
				foreach(Transform t in tf){
					t.gameObject.layer = layer;
				}
			}
			
			
			GetComponent<MeshRenderer>().enabled = false;//由于不能直接修改模型的size等参数先做一个模型
		}
		
	}
	public void SetGunCollectableDelegate(MyDelegate.MyDelegateMethod f) {
		if(gunCollectableDelegate == null){
			gunCollectableDelegate = new MyDelegate();
		}
		gunCollectableDelegate.myDelegateMethod += f;
	}
	void OnTriggerEnter(Collider collider) {
		if(!(collider.gameObject.CompareTag("Player")))return;
		CommonUtil.aim.ShiftGun(GunNo);
		
		// Destroy takes effect at the end of the frame, so the callbacks below still run.
		Destroy (gameObject);
		
		if(gunCollectableDelegate!=null){
			gunCollectableDelegate.Do();
		}
	}
	
}
