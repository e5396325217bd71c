using UnityEngine;

/// <summary>
/// Base of the skins: keeps the colour last applied.
/// </summary>
public class SkinConfig : MonoBehaviour {

	public Color colorNow = Color.white;

	public virtual void ChangeColor(Color color) {
		colorNow = color;
		CommonUtil.ChangeColor(color, transform);
	}
}
