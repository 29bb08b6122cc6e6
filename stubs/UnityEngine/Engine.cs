// Stand-in for the Unity engine's services (time, input, picking, resources, saved settings,
// application, screen, logging): plain, with what the host sets where a device or renderer would.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's seconds times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		/// <summary>Game time: the sum of deltaTime.</summary>
		internal static float time;
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static Vector3 acceleration { get; internal set; }
		public static bool GetKeyDown(KeyCode key) { return EngineHost.key == key; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && EngineHost.pointer != null; }
	}

	public struct Ray { }

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>With no renderer to pick with, the collider that the host put under the pointer.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			Collider under = EngineHost.pointer;
			hit = new RaycastHit { collider = under };
			return under != null && under.enabled && under.gameObject.activeInHierarchy;
		}
	}

	public static class Resources
	{
		/// <summary>An asset named after the path, when Resources/ beside the program holds a file for it.</summary>
		public static T Load<T>(string path) where T : Object, new()
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (!Directory.Exists(Path.GetDirectoryName(file)) ||
			    Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileName(file) + ".*").Length == 0)
				return null;
			return new T { name = path };
		}
	}

	/// <summary>Kept for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { int value; return ints.TryGetValue(key, out value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public enum RuntimePlatform { WindowsPlayer, Android, IPhonePlayer }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform { get; set; }

		/// <summary>The scene loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { EngineHost.RequestLoad(index, index.ToString()); }
		public static void LoadLevel(string name) { EngineHost.RequestLoad(EngineHost.SceneIndex(name), name); }

		public static void OpenURL(string url) { Debug.Log("open URL: " + url); }

		public static void Quit()
		{
			Debug.Log("application quits");
			EngineHost.quit = true;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static int sleepTimeout;
	}

	public static class Debug
	{
		public static void Log(object message) { EngineHost.Print(message == null ? "Null" : message.ToString()); }
	}

	public static class Gizmos
	{
		public static void DrawLine(Vector3 from, Vector3 to) { Debug.Log("gizmo line " + from + " to " + to); }
	}

	/// <summary>Only declared by the game.</summary>
	public class AndroidJavaObject { }
	public class AndroidJavaClass : AndroidJavaObject { }

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
