/*
 * Gathering zone that counts distinct arrivals. Each entering collider is resolved to its top
 * parent, and only parents tagged theOneTriggerMe count. Registered callbacks run on every such
 * entry. Once countOfTrigger distinct parents have arrived, OnEnterGatherPort is called after
 * resultTimeDelay seconds and the zone destroys itself.
 */
using UnityEngine;
using System.Collections;


public class GatherPort : MonoBehaviour {

	public float resultTimeDelay;
	public int countOfTrigger = 1;
	public bool isPositiveEffect = true;
	public MyDelegate myDelegate;
	int counter = 0;
	public string theOneTriggerMe = "Player";
	public bool isDestroyCollider = false;
	ArrayList objArray;
	
	
	public void SetMyDelegate(MyDelegate.MyDelegateMethod f) {
		if(myDelegate == null){
			myDelegate = new MyDelegate();
		}
		myDelegate.myDelegateMethod += f;
	}

	// Use this for initialization
	void Start () {
		objArray = new ArrayList() ;
	}
	
	void OnTriggerEnter(Collider collider) {
		GameObject g = CommonUtil.GetTopParent(collider.gameObject).gameObject;//若被触发的碰撞体是player  gameobject刚好是本身
		if(! g.CompareTag(theOneTriggerMe))return;
		// objArray remembers counted parents, so re-entry is not counted twice. With
		// countOfTrigger 2, one player entering twice leaves counter at 1.
		if(!objArray.Contains(g)) {
			objArray.Add(g);
			counter ++;
		}
		if(myDelegate!=null){
			myDelegate.Do();
		}
		if((counter>=countOfTrigger   )) {
					//下面这一行不要动
			StartCoroutine(DelayToInvoke.DelayToInvokeDo(()=>{
				CommonUtil.OnEnterGatherPort(isPositiveEffect);
				Destroy(gameObject);
			},resultTimeDelay));

		}
		if(isDestroyCollider){
			Destroy(g);
		}
	}


}
