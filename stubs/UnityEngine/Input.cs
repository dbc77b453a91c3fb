// Stand-in for the Unity engine: input, time, screen, application and log, as the host sets them.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Touch (Vector2 position, TouchPhase phase) { this.position = position; this.phase = phase; }
		public Vector2 position { get; private set; }
		public TouchPhase phase { get; private set; }
	}

	/// <summary>Touches and keys last one frame; the tilt stays until the host changes it.</summary>
	public static class Input
	{
		internal static Touch[] current = new Touch[0];
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();

		public static Touch[] touches { get { return (Touch[])current.Clone (); } }
		public static int touchCount { get { return current.Length; } }
		public static Touch GetTouch (int index) { return current[index]; }
		public static Vector3 acceleration { get; internal set; }
		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains (key); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		/// <summary>Scaled seconds since the host's last reset.</summary>
		internal static float time;
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Application
	{
		internal static string pendingLevel;
		public static string loadedLevelName { get; internal set; }

		/// <summary>The level is swapped at the end of the frame.</summary>
		public static void LoadLevel (string name)
		{
			Host.Print ("LoadLevel " + name);
			pendingLevel = name;
		}
		public static void Quit () { Host.Print ("Quit"); }
		public static void OpenURL (string url) { Host.Print ("OpenURL " + url); }
	}

	public static class Debug
	{
		public static void Log (object message) { Host.Print (message == null ? "Null" : message.ToString ()); }
	}
}
