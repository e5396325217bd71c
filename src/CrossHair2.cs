/*
 * Moves four crosshair arm sprites relative to the local positions recorded in Start, which must
 * run first. enlarge and restore move the arms 20 units out or back in one jump. xShake starts an
 * animated spread in FixedUpdate that pushes the arms out in steps of 4 and then pulls them back.
 */
using UnityEngine;

public class CrossHair2 : MonoBehaviour
{
	private int enlargeCounter;
	private int counter;
	
	private int maxEnlargeCount=5;
	private int wholeTime=8;
	private float enlargeX=4;
	private bool isShaking;
	
	public UISprite left;
	public UISprite right;
	public UISprite up;
	public UISprite down;
	
	public float maxEnlargeX;
	
	Vector3 originPositionLeft,originPositionRight,originPositionUp,originPositionDown,gunShake,originPos;
	
	private int successiveCount;
	
	// Use this for initialization
	void Start ()
	{
		originPos = transform.position;

		originPositionLeft=left.transform.localPosition;
		originPositionRight=right.transform.localPosition;	
		originPositionUp=up.transform.localPosition;	
		originPositionDown=down.transform.localPosition;	
	}
	
	void FixedUpdate ()
	{
		if(isShaking){
				// The step count is read back from the left arm's offset. A shake started after
				// enlarge therefore begins at 5 steps, and a restarted shake continues from the
				// current spread.
				enlargeCounter=(int)((originPositionLeft.x-left.transform.localPosition.x)/enlargeX);
			
				// Trace: ticks 0 to 3 each add a step (up to 16 units), ticks 4 to 8 each remove
				// one, and at tick 9 the arms snap to their origins and shaking stops.
				if(counter>wholeTime){
					left.transform.localPosition=originPositionLeft;
					right.transform.localPosition=originPositionRight;	
					up.transform.localPosition=originPositionUp;
					down.transform.localPosition=originPositionDown;
					isShaking=false;
				}
				else if(counter<wholeTime/2)
				{
					if(enlargeCounter<maxEnlargeCount)
					{
						enlargeCounter++;
						left.transform.localPosition+=new Vector3(-enlargeX,0,0);
						right.transform.localPosition+=new Vector3(enlargeX,0,0);
						up.transform.localPosition+=new Vector3(0,enlargeX,0);
						down.transform.localPosition+=new Vector3(0,-enlargeX,0);
					}
				}
				else
				{
					if(enlargeCounter>0)
					{
						enlargeCounter--;
						left.transform.localPosition-=new Vector3(-enlargeX,0,0);
						right.transform.localPosition-=new Vector3(enlargeX,0,0);
						up.transform.localPosition-=new Vector3(0,enlargeX,0);
						down.transform.localPosition-=new Vector3(0,-enlargeX,0);
					}
				}
			
			counter++;
		}
	}
	
	public void enlarge()
	{
		// This local 20, not the field's 4, sets the jump size.
		float enlargeX = 20;
		float rand = Random.Range(0, maxEnlargeX);
		float enlargeY = enlargeX;

		left.transform.localPosition = originPositionLeft + new Vector3(-enlargeX, 0, 0);
		right.transform.localPosition = originPositionRight + new Vector3(enlargeX, 0, 0);
		up.transform.localPosition = originPositionUp + new Vector3(0, enlargeY, 0);
		down.transform.localPosition = originPositionDown + new Vector3(0, -enlargeY, 0);
    }

	public void restore()
	{
		left.transform.localPosition = originPositionLeft;
		right.transform.localPosition = originPositionRight;
		up.transform.localPosition = originPositionUp;
		down.transform.localPosition = originPositionDown;
	}
	
	public void xShake()
	{
		isShaking = true;		
		counter = 0;
	}
}
