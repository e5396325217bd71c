using UnityEngine;//提供unity软件的自定义的一些class
using System.Collections;//提供声明IEnumerator等一些内建class

/// <summary>
/// 描述：倒数一段时间使得这个游戏对象活动
/// </summary> 
public class ValidTimer : MonoBehaviour {

    public float activeTime;
    private float currentTime;
    
    void Start () {
        gameObject.active = false;
        // activeTime is counted in seconds from this moment, when the object deactivates itself.
        currentTime = Time.time;
        // An inactive object gets no Update, so the scene's start component counts the time.
        CommonUtil.commonUtilMono.StartCoroutine(DelayToInvoke.DelayToInvokeDo(() => gameObject.SetActiveRecursively(true), activeTime));
    }
    
	void Update () {
        if (!gameObject.active && (Time.time - currentTime) > activeTime)
        {
            gameObject.SetActiveRecursively(true);
        }
	}
}
