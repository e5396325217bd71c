// Stand-in for Unity 4's Time, Screen, Input, PlayerPrefs, Application, Resources, ScriptableObject, TextAsset, Debug, GUI and attributes.
using System.Collections.Generic;
using System.IO;
namespace UnityEngine;

public static class Time
{
	public static int frameCount { get; internal set; }
	/// <summary>
	/// Time advances a fixed 0.02 seconds per frame here, and realtimeSinceStartup equals that
	/// simulated time, unlike Unity, which measures real elapsed time.
	/// </summary>
	public static float time => (float)(frameCount * 0.02);
	public static float deltaTime => 0.02f;
	public static float fixedDeltaTime => 0.02f;
	public static float realtimeSinceStartup => time;
}

public static class Screen
{
	public static int width { get; private set; } = 960;
	public static int height { get; private set; } = 640;
	public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
}

public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

public struct Touch
{
	public int fingerId { get; set; }
	public Vector2 position { get; set; }
	public Vector2 deltaPosition { get; set; }
	public TouchPhase phase { get; set; }
}

public static class Input
{
	internal static Touch[] t = new Touch[0];
	public static int touchCount => t.Length;
	public static Touch GetTouch(int index) => t[index];
	public static Touch[] touches => (Touch[])t.Clone();
}

public static class PlayerPrefs
{
	internal static Dictionary<string, object> d = new Dictionary<string, object>();
	public static int GetInt(string key, int defaultValue = 0) => d.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
	public static void SetInt(string key, int value) => d[key] = value;
	public static float GetFloat(string key, float defaultValue = 0) => d.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
	public static void SetFloat(string key, float value) => d[key] = value;
	public static string GetString(string key, string defaultValue = "") => d.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
	public static void SetString(string key, string value) => d[key] = value;
	public static bool HasKey(string key) => d.ContainsKey(key);
	public static void DeleteKey(string key) => d.Remove(key);
	public static void DeleteAll() => d.Clear();
	/// <summary>
	/// Values live only in memory and Save does nothing, unlike Unity, which writes them to disk.
	/// </summary>
	public static void Save() { }
}

public static class Application
{
	public static bool isPlaying { get; set; } = true;
	public static string loadedLevelName { get; internal set; } = "";
	public static void LoadLevel(string name)
	{
		loadedLevelName = name;
		foreach (var g in Engine.objects.ToArray()) if (g.transform.p == null && !g.keep) Object.DestroyImmediate(g);
	}
	public static void LoadLevelAdditive(string name) => loadedLevelName = name;
}

public class TextAsset : Object
{
	public string text { get; internal set; }
	public byte[] bytes { get; internal set; }
}

public static class Resources
{
	internal static Dictionary<string, Object> cache = new Dictionary<string, Object>();
	public static Object Load(string path) => Load(path, typeof(Object));
	public static Object Load(string path, System.Type systemTypeInstance)
	{
		if (!cache.TryGetValue(path, out var o) || !o)
		{
			o = null;
			string root = Path.Combine(System.AppContext.BaseDirectory, "Resources"), best = null, last = path.Substring(path.LastIndexOf('/') + 1);
			if (Directory.Exists(root))
				foreach (var f in Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories))
				{
					if (string.Equals(Path.ChangeExtension(Path.GetRelativePath(root, f), null).Replace('\\', '/'), path, System.StringComparison.OrdinalIgnoreCase)) { best = f; break; }
					// When no full path matches, a file whose name matches the last path segment
					// anywhere under Resources is taken, unlike Unity, which requires the path;
					// files that are not text load as empty GameObjects.
					if (best == null && string.Equals(Path.GetFileNameWithoutExtension(f), last, System.StringComparison.OrdinalIgnoreCase)) best = f;
				}
			if (best != null)
			{
				string n = Path.GetFileNameWithoutExtension(best), ext = Path.GetExtension(best).ToLowerInvariant();
				if (ext == ".txt" || ext == ".csv") o = new TextAsset { name = n, text = File.ReadAllText(best), bytes = File.ReadAllBytes(best) };
				else { var g = new GameObject(n); Engine.objects.Remove(g); g.asset = true; o = g; }
			}
			cache[path] = o;
		}
		return o != null && systemTypeInstance.IsInstanceOfType(o) ? o : null;
	}
}

public class ScriptableObject : Object
{
	public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
	public static ScriptableObject CreateInstance(System.Type type) => (ScriptableObject)System.Activator.CreateInstance(type, true);
}

public static class Debug
{
	public static void Log(object message) => System.Console.WriteLine(message);
	public static void LogWarning(object message) => System.Console.WriteLine(message);
	public static void LogError(object message) => System.Console.WriteLine(message);
	public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
}

public static class GUI
{
	public static void Label(Rect position, string text) { }
}

[System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Method)]
public sealed class ExecuteInEditMode : System.Attribute { }
[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
public sealed class RequireComponent : System.Attribute { public System.Type m_Type0; public RequireComponent(System.Type requiredComponent) { m_Type0 = requiredComponent; } }
public sealed class AddComponentMenu : System.Attribute { public AddComponentMenu(string menuName) { } }
public sealed class SerializeField : System.Attribute { }
public sealed class HideInInspector : System.Attribute { }
