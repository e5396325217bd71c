/*
 * Crosshair recoil. Start records the local positions of the four arm sprites; enlarge pushes the
 * arms outward from those positions and restore returns them. xShake starts a short position tween
 * and spreads the arms. When that tween ends, OnKickFinished starts a quicker return tween and
 * restores the arms, and OnReturnFinished restores them once more. Start must run before enlarge
 * or restore.
 */
using UnityEngine;

public class CrossHair : MonoBehaviour {


	TweenPosition tween,tween2;
	public UISprite left, right, up, down;
	public float maxEnlargeX;

	Vector3 originPositionLeft,originPositionRight,originPositionUp,originPositionDown,
	gunShake;
	Vector3 originPos;

	// Use this for initialization
	void Start () {
		originPos = transform.position;
		
		originPositionLeft = left.transform.localPosition;
		originPositionRight = right.transform.localPosition;
		originPositionUp = up.transform.localPosition;
		originPositionDown = down.transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The spread is fixed: the side arms move 40 units outward and the vertical arms 80 (twice
	/// enlargeDY). For example, left ends at its origin minus (40,0,0) and up at its origin plus
	/// (0,80,0).
	/// </summary>
	public void enlarge(){
		float enlargeDX = 40;
		Random.Range(0,maxEnlargeX);
		float enlargeDY = 40;
		
		Debug.Log ("def " + enlargeDX);
		float enlargeDYDouble = 2 * enlargeDY;
		left.transform.localPosition = originPositionLeft + new Vector3(- enlargeDX,0,0);
		right.transform.localPosition = originPositionRight + new Vector3(enlargeDX,0,0);
		up.transform.localPosition = originPositionUp + new Vector3(0,enlargeDYDouble,0);
		down.transform.localPosition = originPositionDown + new Vector3(0,- enlargeDYDouble,0);
	}

	public void restore(){
		left.transform.localPosition = originPositionLeft ;
		right.transform.localPosition = originPositionRight ;
		up.transform.localPosition = originPositionUp ;
		down.transform.localPosition = originPositionDown ;
	}

	public void xShake(){
		
		gunShake = new Vector3(0,70,0);
		
		// Kick: the crosshair tweens to 70 up over 0.13 s, then OnKickFinished tweens it to the
		// opposite offset.
		tween = TweenPosition.Begin(this.gameObject,0.13f,gunShake);
		tween.PlayForward();
		tween.SetOnFinished(OnKickFinished);
		enlarge ();
		

		
		
	}
	
	/// <summary>
	/// The kick tween is removed before the return tween of 0.05 s is begun, and the arms snap back
	/// at once rather than at the tween's end.
	/// </summary>
	void OnKickFinished(){
		
		
		DestroyImmediate(tween);
		
		tween2 = TweenPosition.Begin(this.gameObject,0.05f,-gunShake);
		restore ();
		tween2.SetOnFinished(OnReturnFinished);
		
		tween2.PlayForward ();
		
		Debug.Log ("ahahah");
	}

	void OnReturnFinished(){
		restore ();
	}
	
}
