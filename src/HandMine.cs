/*
 * Grenade behaviour with two throws. thrown pushes the mine toward a target and, 3 seconds later,
 * spawns the explosion effect, plays the sound, removes the mine and applies a blast of power 800
 * over area. thrown2 drops a spinning mine beside the player that is simply removed after 2
 * seconds.
 */
using UnityEngine;

public class HandMine : MonoBehaviour {

	public GameObject explode;
	public AudioClip audioClipHandmineExplode;
	
	public float area = 10f;
	
	void Start () {

	}
		//教程第九关
		public void thrown(Vector3 aim){
			// The direction is normalized, so the push is always 300 whatever the distance to the
			// target.
			gameObject.rigidbody.AddForce((aim - transform.position).normalized*300);//加点惯性  不然脱落太难
			StartCoroutine(DelayToInvoke.DelayToInvokeDo(()=>{
			Instantiate(explode,gameObject.transform.position,Quaternion.identity);
			CommonUtil.commonUtilMono.commonAudioSource3D.PlayOneShotOnEnvironment ( transform.position,audioClipHandmineExplode);

			// The position is saved before Destroy, and the Explode call below uses that copy.
			Vector3 oPos = gameObject.transform.position;
			Destroy(gameObject);

			CommonUtil.Explode(gameObject ,oPos,area,800,true);//这种不能加载到要销毁的对象里面 因为会变成隐藏状态
		},3));
	}

	public void thrown2(Vector3 aimPos){//在身边投出（天将降手雷）
		Transform playerTransform = CommonUtil.player.transform;
		rigidbody.velocity = Vector3.zero;
		// The spawn point is two units ahead, one up and one to the right of the player.
		transform.position = playerTransform.position + playerTransform.forward*2+playerTransform.up+playerTransform.right;
		// Integer Random.Range yields whole values from -180 to 179 on each axis.
		transform.rotation =Quaternion.Euler(new Vector3(Random.Range(-180,180),Random.Range(-180,180),Random.Range(-180,180)));
		rigidbody.angularVelocity = new Vector3(Random.Range(-180,180),Random.Range(-180,180),Random.Range(-180,180));
		rigidbody.AddForce( playerTransform.forward*300);//加点惯性  不然脱落太难
		StartCoroutine(DelayToInvoke.DelayToInvokeDo(()=>{
			Destroy(gameObject);
		},2));
	}
}
