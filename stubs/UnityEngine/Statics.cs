// Stand-in for the Unity engine's static services the scripts call: Time, Input, Debug,
// PlayerPrefs (kept in a plain file), Application, Resources and Handheld.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static float timeScale = 1f;
		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			realtimeSinceStartup += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}
		internal static void Reset() { time = deltaTime = unscaledDeltaTime = realtimeSinceStartup = 0; timeScale = 1f; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDownFrame == Engine.frame; }
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && Engine.escapeFrame == Engine.frame; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Handheld
	{
		public static void Vibrate() { Debug.Log("vibrate"); }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
	}

	/// <summary>Assets the host registers by name; Load gives null for an unknown one, as Unity does.</summary>
	public static class Resources
	{
		public static readonly Dictionary<string, Object> Assets = new Dictionary<string, Object>();
		public static Object Load(string path) { Object o; return Assets.TryGetValue(path, out o) ? o : null; }
	}

	/// <summary>
	/// Saved values in a plain file, one "key=type:value" a line. The path comes from the
	/// UNITY_PLAYERPREFS environment variable (default: playerprefs.txt in the working folder), so a
	/// run can start from a prepared save and the next run sees the result.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static bool dirty;
		public static string Path
		{
			get { return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "playerprefs.txt"; }
		}

		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				if (File.Exists(Path))
					foreach (string line in File.ReadAllLines(Path))
					{
						int eq = line.IndexOf('=');
						if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
					}
				return values;
			}
		}
		static void Set(string key, string typed)
		{
			Values[key] = typed;
			dirty = true;
		}
		static string Get(string key, string type)
		{
			string v;
			return Values.TryGetValue(key, out v) && v.StartsWith(type + ":") ? v.Substring(type.Length + 1) : null;
		}

		/// <summary>Forgets what was read, so the file is read again (after the host edits it).</summary>
		public static void Reload() { values = null; dirty = false; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { string v = Get(key, "int"); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
		public static void SetInt(string key, int value) { Set(key, "int:" + value.ToString(CultureInfo.InvariantCulture)); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, "string") ?? defaultValue; }
		public static void SetString(string key, string value) { Set(key, "string:" + value); }
		/// <summary>Writes the file; the engine calls it at the end of every frame.</summary>
		public static void Save()
		{
			if (!dirty) return;
			File.WriteAllLines(Path, Values.Select(kv => kv.Key + "=" + kv.Value));
			dirty = false;
		}
	}
}
