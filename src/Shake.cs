using UnityEngine;

public class Shake : MonoBehaviour {
	
	// set the camera here, or get it automatically
	public Transform camTransform;
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1.0f;
	public float shake;
	public float wholeTime;
	
	Vector3 originalPos;
	Vector3 backPos;

	
	void Awake ()
	{
		// get it from the camera if we haven't set it in inspector
		if (camTransform == null)
		{
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}
		backPos = originalPos - Vector3.one*4;
	}
	
	void OnEnable ()
	{
		// Rest position is taken on enable; every shake ends back here.
		originalPos = camTransform.localPosition;
	}
	
	void Update ()
	{
		
		if(shake > 0)
		{
			// Offset shrinks with shake: at the start 0.3/5/0.3 gives 0.2 per axis, falling to
			// zero.
			camTransform.localPosition = originalPos - (Vector3.one*shake/5/(wholeTime));
			shake -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			shake = 0.0f;
			camTransform.localPosition = originalPos;

		}
	}

	public void Shakee() {
		// Setting wholeTime equal to shake fixes the first offset at 0.2 per axis.
		shake = wholeTime = 0.3f;
	}

	public void ShakeUpAndDown() {
		shake = wholeTime = 0.3f;
	}
}
