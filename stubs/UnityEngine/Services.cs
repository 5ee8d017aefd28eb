// Stand-in for the Unity engine (not the engine): application, log, saved settings, screen and input.
// The host in example/ sets Screen and Input, and carries out OpenURL and Quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName = "";

		// Takes effect at the end of the frame.
		public static void LoadLevel (int index)
		{
			Engine.pendingLevel = index;
		}

		public static void OpenURL (string url)
		{
			Debug.Log("OpenURL: " + url);
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine(message);
		}
	}

	// Kept in a file, a line a key, so that progress survives a restart; a missing file is a new player.
	public static class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		public static string path
		{
			get { return file; }
			set { file = value; prefs = null; }
		}

		static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, object>();
					foreach (string[] line in (File.Exists(file) ? File.ReadAllLines(file) : new string[0]).Select(l => l.Split('\t')))
						prefs[line[0]] = line[1] == "int" ? int.Parse(line[2]) : line[1] == "float" ? float.Parse(line[2], CultureInfo.InvariantCulture) : (object)line[2];
				}
				return prefs;
			}
		}

		public static bool HasKey (string key) { return Prefs.ContainsKey(key); }
		public static int GetInt (string key) { object v; return Prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat (string key) { object v; return Prefs.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static string GetString (string key) { object v; return Prefs.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt (string key, int value) { Set(key, value); }
		public static void SetFloat (string key, float value) { Set(key, value); }
		public static void SetString (string key, string value) { Set(key, value); }

		static void Set (string key, object value)
		{
			Prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public enum TouchPhase { Began, Moved, Ended, Canceled }

	// Screen pixels, bottom-left origin.
	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
		public float deltaTime;
	}

	public static class Input
	{
		static Touch[] current = new Touch[0];
		internal static Vector2 began;
		public static List<string> keysDown = new List<string>();

		// This frame's touches, set by the host.
		public static Touch[] touches
		{
			get { return current; }
			set
			{
				current = value;
				if (value.Length > 0 && value[0].phase == TouchPhase.Began)
					began = value[0].position;
			}
		}

		public static int touchCount { get { return current.Length; } }
		public static Touch GetTouch (int index) { return current[index]; }
		public static bool GetKeyDown (string name) { return keysDown.Contains(name); }
	}
}
