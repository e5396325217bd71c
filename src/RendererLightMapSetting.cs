using UnityEngine;

/// <summary>
/// Keeps the lightmap index and tiling-offset of this object's renderer.
/// </summary>
public class RendererLightMapSetting : MonoBehaviour {

	public int lightmapIndex = -1;
	public Vector4 lightmapTilingOffset;

	public void SaveSettings () {
		if(renderer == null) return;
		lightmapIndex = renderer.lightmapIndex;
		lightmapTilingOffset = renderer.lightmapTilingOffset;
	}
}
