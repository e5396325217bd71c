/*
 * On press it grows the object's scale by a factor of 1.1 and calls
 * CommonUtil.PlayCommonSoundOneShot(0). On release it divides the scale back.
 */
using UnityEngine;

public class ButtonPressEffect : MonoBehaviour
{
    private bool isPressed = false;

	void Start () {
	
	}
	
	void OnPress(bool b)
    {
        // isPressed makes a repeated press or release do nothing, so the scale never drifts.
        if (!isPressed && b)
        {
            transform.localScale = transform.localScale * 1.1f;
            CommonUtil.PlayCommonSoundOneShot(0);
        }
        if (isPressed && !b)
        {
            transform.localScale = transform.localScale / 1.1f;            
        }
        isPressed = b;
    }
}
