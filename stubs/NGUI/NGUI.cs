// Stand-in for NGUI: widgets, sprite, label, slider, click listener, position/rotation tweens and NGUITools.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100, height = 100;
}

public class UISprite : UIWidget { public string spriteName; }

public class UILabel : UIWidget { public string text = ""; }

public class UISlider : MonoBehaviour
{
	float v = 1;
	/// <summary>
	/// Setting value here only stores it, clamped to 0..1. NGUI's slider also resizes its
	/// foreground widget to match.
	/// </summary>
	public float value { get => v; set => v = Mathf.Clamp01(value); }
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public VoidDelegate onClick;
	void OnClick() { if (onClick != null) onClick(gameObject); }
	public static UIEventListener Get(GameObject go) => go.AddMissingComponent<UIEventListener>();
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1, tweenFactor;
	System.Action onFinished;
	public void SetOnFinished(System.Action del) => onFinished = del;
	public void PlayForward() { tweenFactor = 0; enabled = true; }
	protected abstract void Sample(float factor);
	protected static T Begin<T>(GameObject go, float d) where T : UITweener { var t = go.AddMissingComponent<T>(); t.duration = d; t.PlayForward(); return t; }
	/// <summary>
	/// The tween plays once and linearly. NGUI's tweener also applies an animation curve and can
	/// loop or ping-pong.
	/// </summary>
	void Update()
	{
		tweenFactor = duration > 0 ? Mathf.Clamp01(tweenFactor + Time.deltaTime / duration) : 1;
		Sample(tweenFactor);
		if (tweenFactor < 1) return;
		enabled = false;
		onFinished?.Invoke();
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Sample(float f) => transform.localPosition = Vector3.Lerp(from, to, f);
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		var t = Begin<TweenPosition>(go, duration);
		t.from = t.transform.localPosition; t.to = pos;
		return t;
	}
}

public class TweenRotation : UITweener
{
	public Quaternion from, to;
	protected override void Sample(float f) => transform.localRotation = Quaternion.Slerp(from, to, f);
	public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
	{
		var t = Begin<TweenRotation>(go, duration);
		t.from = t.transform.localRotation; t.to = rot;
		return t;
	}
}

public static class NGUITools
{
	public static T AddMissingComponent<T>(this GameObject go) where T : Component { var c = go.GetComponent<T>(); return c != null ? c : go.AddComponent<T>(); }
}
