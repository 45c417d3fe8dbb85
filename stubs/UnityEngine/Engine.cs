// Stand-in for the Unity engine: time, audio, saved prefs, log, application and input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime, time;
		public static int frameCount;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class PlayerPrefs
	{
		// Kept in a file beside the program, so progress survives a restart as on a phone.
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> values;

		static Dictionary<string, int> all()
		{
			if (values == null) {
				values = new Dictionary<string, int>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
						values[line.Substring(0, line.LastIndexOf('='))] = int.Parse(line.Substring(line.LastIndexOf('=') + 1));
			}
			return values;
		}

		public static int GetInt(string key, int defaultValue = 0) { return all().TryGetValue(key, out int v) ? v : defaultValue; }
		/// <summary>
		/// SetInt writes the file at once, whereas Unity keeps changes in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetInt(string key, int value) { all()[key] = value; save(); }
		public static void DeleteAll() { all().Clear(); save(); }
		static void save() { File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value)); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Application
	{
		public static Action onBeforeRender;
		internal static bool quit;
		// There is no browser: the URL is written instead.
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void Quit() { quit = true; }
		public static void LoadLevel(string name) { SceneManager.LoadScene(name); }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		internal static KeyCode down;
		public static bool GetKeyDown(KeyCode key) { return key == down; }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
