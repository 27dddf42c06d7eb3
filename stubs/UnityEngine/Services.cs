// Stand-in for the Unity engine's static services. The host sets the screen, the touches, the
// frame time and the data folder; the rest only records the last value it was given, and a page
// opened is also named on standard error, the game's log.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
	}

	public static class Input
	{
		/// <summary>The touches held this frame, bottom-left origin; the host fills it.</summary>
		public static readonly List<Touch> touches = new List<Touch>();
		public static Vector3 acceleration;
		public static bool multiTouchEnabled;

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Time
	{
		public static float deltaTime = 1f / 60f;
	}

	public static class Application
	{
		public static string persistentDataPath = ".";
		public static int targetFrameRate;
		public static readonly List<string> openedUrls = new List<string>();

		public static void OpenURL(string url)
		{
			openedUrls.Add(url);
			System.Console.Error.WriteLine("OpenURL " + url);
		}
	}

	public static class QualitySettings
	{
		public static int level;

		public static void SetQualityLevel(int index) { level = index; }
		public static void IncreaseLevel() { level++; }
		public static void DecreaseLevel() { if (level > 0) level--; }
	}

	public static class Debug
	{
		public static void Log(object message) { }
	}

	public static class Resources
	{
		/// <summary>A blank texture named after the path's last part.</summary>
		public static Object Load(string path)
		{
			return new Texture { name = path.Substring(path.LastIndexOf('/') + 1) };
		}

		/// <summary>A blank prefab (outside the scene) named after the path's last part.</summary>
		public static Object Load(string path, System.Type systemTypeInstance)
		{
			string last = path.Substring(path.LastIndexOf('/') + 1);
			if (systemTypeInstance == typeof(GameObject)) return new GameObject(last, false);
			return Load(path);
		}
	}
}
