/*
 * Sets up a talkable target. Start adds an AimInvokeStuffConcrete to each child collider and gives
 * it the dialog button type, this object's label, validity and name. It then spawns a
 * question-mark marker above the object. SetValid pushes a validity flag to those child
 * components. Once isShowedOnce is true, invoke removes this component and every child's concrete
 * component.
 */
using UnityEngine;

public class AimInvokeDialog : AimInvokeStuff {


	
	public bool isShowedOnce = false;
	
	public string[] speakers;
	public string[] contents;
	public bool isShowQuestionMarkAtFirst = true;
	
	
	

	// Use this for initialization
	void Start () {

		if (this.animation != null) {
			this.animation.wrapMode =WrapMode.Loop;
		}
		text = "Talk";//调用的名称 当是NPC的时候是NPC talk
				foreach(Collider col in GetComponentsInChildren<Collider>()) {
			// AddMissingComponent adds the component only when none is present, so a collider
			// keeps a single concrete component whose fields are then overwritten.
			col.gameObject.AddMissingComponent<AimInvokeStuffConcrete>();
			col.gameObject.GetComponent<AimInvokeStuffConcrete>().type = AimInvokeButton.AimInvokeButtonType.typeDialog;
			col.gameObject.GetComponent<AimInvokeStuffConcrete>().text = text;
			col.gameObject.GetComponent<AimInvokeStuffConcrete>().topParent = gameObject.name ;
					col.gameObject.GetComponent<AimInvokeStuffConcrete>().valid = valid;
		}

		for(int i = 0;i < speakers.Length; i ++) {
		}

		// The marker sits 5 units above the object at a third of the prefab's scale, and it is
		// parented so it follows this object.
		Object prefab = Resources.Load("Prefab/Character/QuestionMark")as GameObject;
		GameObject questionMark = Instantiate(prefab,transform.position + Vector3.up*5,Quaternion.identity)as GameObject;
		questionMark.transform.localScale/=3;
		questionMark.transform.parent = this.transform;
		questionMark.name = "QuestionMark";
		if(isShowQuestionMarkAtFirst==false) {
			questionMark.transform.gameObject.active = false;
		}
	}

	/// <summary>
	/// Expects Start to have already added AimInvokeStuffConcrete to every child collider.
	/// </summary>
	public void SetValid(bool b) {
		foreach(Collider col in GetComponentsInChildren<Collider>()) {
			col.gameObject.GetComponent<AimInvokeStuffConcrete>().valid = b;
		}
	}

	public override  void invoke () {
		// Before isShowedOnce is set, invoking does nothing.
		if(isShowedOnce) {
			Destroy(gameObject.GetComponent<AimInvokeDialog>());
			foreach(Collider col in GetComponentsInChildren<Collider>()) {
				Destroy(col.gameObject.GetComponent<AimInvokeStuffConcrete>());
		}
			
		}
	}

}
