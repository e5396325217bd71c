/*
 * Every LateUpdate, the camera's rect is kept at (0,0,Screen.width,Screen.height) and its
 * orthographic size at fullSize times the screen height; ExecuteInEditMode makes this run in the
 * editor too.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class MyUIViewPort : MonoBehaviour
{
	public Camera sourceCamera;
	private Camera mCam;
	public float fullSize = 1f;

	void Start () {

		mCam = camera;
		if (sourceCamera == null)
			sourceCamera = Camera.main;
	}

	void LateUpdate()
	{
		Rect rect = new Rect(0f, 0f, Screen.width, Screen.height);
		float oSize = fullSize * rect.height;

		// Values are assigned only when they differ from the camera's current ones.
		if (rect != mCam.rect) mCam.rect = rect;
		if (mCam.orthographicSize != oSize) mCam.orthographicSize = oSize;

	}
}
