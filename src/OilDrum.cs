/*
 * Explosive barrel. Each hit flashes it cyan for 0.11 s and lowers blood. When blood reaches zero,
 * a delayed death runs after timeDelay seconds. The death fires registered callbacks, spawns the
 * explosion effect and sound, applies a blast of explodeRadius and explodePower, then fires the
 * explode callbacks and destroys the drum.
 */
using UnityEngine;

public class OilDrum : StuffHurtable {

	public MyDelegate myDelegate;

	OilDrumDelegate onOilDrumExplodeDelegate;
	public AudioClip audioClipOilDrumExplode;
	
	public GameObject explode;
	
	bool isDead = false;


	public int explodeRadius = 10;//比实际小
	public int explodePower = 50;
	public float timeDelay = 0.11f;

	public void SetMyDelegate(MyDelegate.MyDelegateMethod f) {
		if(myDelegate == null){
			myDelegate = new MyDelegate();
		}
		
		myDelegate.myDelegateMethod += f;
	}
	

	void Start () {
		InitBlood(wholeBlood);

	}
	
	public void SetOnOilDrumExplodeDelegate(OilDrumDelegate.OnOilDrumExplode f) {
		if(onOilDrumExplodeDelegate == null) {
			onOilDrumExplodeDelegate = new OilDrumDelegate();
		}
		onOilDrumExplodeDelegate.onOilDrumExplode +=f;
	}

	/// <summary>
	/// Blood loses the truncated harm and is clamped at zero, but the full harm is returned. Blood
	/// 30 hit by 50.7 becomes 30-50 = -20, then 0, and 50.7 is returned.
	/// </summary>
	public override float GetHurt(int weaponType,HurtType hurtType,float harm,bool isTransmit) {
		CommonUtil.ChangeColor(Color.cyan,transform);
		StartCoroutine(DelayToInvoke.DelayToInvokeDo(()=>{
			CommonUtil.ChangeColor(Color.white,transform);
		},0.11f));



		blood = blood - (int)harm;
		if(blood <= 0) {
			blood = 0;
			if(!isDead) {
				// isDead is set only when the delayed action runs, after timeDelay.
				StartCoroutine(DelayToInvoke.DelayToInvokeDo(()=>{
					isDead = true;
					// deadEvent runs before DestroyImmediate, so the blast and callbacks can still
					// use this drum's transform.
					deadEvent();
					try{
						if(null !=gameObject){
							DestroyImmediate(gameObject);
						}
					}finally{
						
					}
				},timeDelay));
			}
		}
		return harm;
	}

	void deadEvent() {



		if(myDelegate!=null){
			myDelegate.Do();
		}
		Instantiate(explode,transform.position,Quaternion.identity);
		CommonUtil.commonUtilMono.commonAudioSource3D.PlayOneShotOnEnvironment ( transform.position,audioClipOilDrumExplode);

		CommonUtil.Explode(gameObject ,transform.position,explodeRadius,explodePower,true);

		// Explode callbacks fire last, after the blast has been applied.
		if(onOilDrumExplodeDelegate!=null){
			onOilDrumExplodeDelegate.Do();
		}
	}

	/// <summary>
	/// Nested holder for explode callbacks; Do invokes them only when at least one is registered.
	/// </summary>
	public class OilDrumDelegate{
		public delegate void OnOilDrumExplode();
		public OnOilDrumExplode onOilDrumExplode;
		
		public void Do(){
			if(onOilDrumExplode != null){
				onOilDrumExplode();
			}
		}
	}
}
