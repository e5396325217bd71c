// Stand-in for Unity 4's renderers, materials, textures, cameras, animation and audio (no drawing or sound).
namespace UnityEngine;

public class Renderer : Component
{
	Material sm = new Material();
	internal bool inst;
	public bool enabled { get; set; } = true;
	public Material sharedMaterial { get => sm; set { sm = value; inst = false; } }
	public Material material
	{
		get { if (!inst && sm != null) { sm = new Material(sm) { name = sm.name + " (Instance)" }; inst = true; } return sm; }
		set { sm = value; inst = true; }
	}
	public int lightmapIndex { get; set; } = -1;
	public Vector4 lightmapTilingOffset { get; set; }
}

public class MeshRenderer : Renderer { }

public class Material : Object
{
	public Color color { get; set; } = Color.white;
	public Texture mainTexture { get; set; }
	public Vector2 mainTextureScale { get; set; } = Vector2.one;
	public Material() { name = ""; }
	public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; mainTextureScale = source.mainTextureScale; }
}

public class Texture : Object { }

public class Texture2D : Texture
{
	public int width { get; }
	public int height { get; }
	public Texture2D(int width, int height) { this.width = width; this.height = height; }
}

public class Camera : Behaviour
{
	public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
	public float orthographicSize { get; set; } = 5;
	public bool orthographic { get; set; }
	public static Camera main
	{
		get
		{
			foreach (var g in Engine.objects)
				if (g.tag == "MainCamera" && g.activeInHierarchy) foreach (var c in g.comps) if (c is Camera k && k.enabled) return k;
			return null;
		}
	}
	public static Camera mainCamera => main;
}

public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

public class Animation : Behaviour
{
	string playing;
	public WrapMode wrapMode { get; set; }
	/// <summary>
	/// Play only records the name, so IsPlaying stays true until Stop, unlike Unity, where a clip
	/// that plays once stops by itself.
	/// </summary>
	public bool Play() { playing = ""; return true; }
	public bool Play(string animation) { playing = animation; return true; }
	public bool IsPlaying(string name) => playing == name;
	public void Stop() => playing = null;
}

public class AudioClip : Object { }

public class AudioSource : Behaviour
{
	public AudioClip clip { get; set; }
	public void PlayOneShot(AudioClip clip) => Debug.Log("PlayOneShot " + (clip != null ? clip.name : "null"));
	public void Play() { }
}
