// Stand-in for the engine's (UnityEngine) static services: Time, Input, Screen, Application,
// PlayerPrefs (in memory), Debug (to standard output), Handheld, Graphics, RenderSettings, and the
// enums the scripts name. The host sets the screen size and the input.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		static double clock;
		static float frameDelta, scale = 1, fixedDelta = 0.02f;
		static bool inFixedStep;

		public static float time { get { return (float)clock; } }
		public static float deltaTime { get { return inFixedStep ? fixedDelta : frameDelta; } }
		public static float timeScale { get { return scale; } set { scale = value; } }
		public static float fixedDeltaTime { get { return fixedDelta; } set { fixedDelta = value; } }

		internal static void Advance(float step) { frameDelta = step * scale; clock += frameDelta; }
		internal static void InFixedStep(bool value) { inFixedStep = value; }
		internal static void Reset() { clock = 0; frameDelta = 0; scale = 1; fixedDelta = 0.02f; inFixedStep = false; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public int tapCount;
	}

	public enum KeyCode { None, UpArrow, DownArrow, U }

	// What the host sets: touches, mouse, keys and buttons by name, axes, acceleration. A key or
	// button pressed or released counts as "down" or "up" for the one frame that follows.
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Touch[] touches { get; set; } = new Touch[0];
		public static Vector3 mousePosition { get; set; }
		public static Vector3 acceleration { get; set; }

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		public static void Press(string name) { held.Add(name); down.Add(name); }
		public static void Release(string name) { held.Remove(name); up.Add(name); }
		public static void SetAxis(string name, float value) { axes[name] = value; }
		public static string Name(KeyCode key) { return key.ToString().Replace("Arrow", "").ToLowerInvariant(); }

		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(Name(key)); }
		public static bool GetKeyUp(string name) { return up.Contains(name); }
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(Name(key)); }
		/// <summary>
		/// Any name works here and shares the key sets, while Unity throws for a button not set up
		/// in its input manager.
		/// </summary>
		public static bool GetButtonDown(string name) { return down.Contains(name); }
		public static bool GetMouseButton(int button) { return held.Contains("mouse " + button); }
		public static bool GetMouseButtonDown(int button) { return down.Contains("mouse " + button); }
		public static bool GetMouseButtonUp(int button) { return up.Contains("mouse " + button); }
		/// <summary>
		/// An axis never set reads as 0 here, while Unity throws for an axis not set up in its
		/// input manager.
		/// </summary>
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0; }

		internal static void EndFrame() { down.Clear(); up.Clear(); }
		internal static void Reset() { held.Clear(); EndFrame(); axes.Clear(); touches = new Touch[0]; mousePosition = Vector3.zero; acceleration = Vector3.zero; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static int sleepTimeout { get; set; }
	}

	public enum SystemLanguage { English, Spanish, French, German, Italian, Portuguese, Unknown }
	public enum ThreadPriority { Low, BelowNormal, Normal, High }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>
		/// This stays Spanish unless the host sets it, while Unity reports the device's language.
		/// </summary>
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.Spanish;
		public static ThreadPriority backgroundLoadingPriority { get; set; }

		// The scene swaps at the end of the frame.
		public static void LoadLevel(string name) { Debug.Log("LoadLevel " + name); Engine.RequestLevel(name); }
		public static void OpenURL(string url) { Engine.OpenedURLs.Add(url); }
		public static void Quit() { Engine.QuitRequested = true; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value ?? ""; }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			Engine.Movies.Add(path + " " + bgColor + " " + controlMode);
		}
	}

	public static class Graphics
	{
		public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer)
		{
			Engine.DrawnMeshes.Add((mesh ? mesh.name : "null") + " " + position);
		}
	}

	public static class RenderSettings
	{
		public static bool fog { get; set; }
		public static Color fogColor { get; set; } = new Color(0.5f, 0.5f, 0.5f, 1);
		public static float fogDensity { get; set; } = 0.01f;
		public static Material skybox { get; set; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
