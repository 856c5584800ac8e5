// Stand-in for the engine (UnityEngine): time, input, screen, settings storage and the
// application. What the real engine would show is printed, one line an event.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale = 1f;
	}

	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, KeypadEnter, UpArrow, DownArrow, RightArrow, LeftArrow,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5,
		JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9, JoystickButton10, JoystickButton11,
		JoystickButton12, JoystickButton13, JoystickButton14, JoystickButton15, JoystickButton16, JoystickButton17,
		JoystickButton18, JoystickButton19, Joystick8Button19
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Keys, virtual buttons and the mouse button are held by name; Down and Up are
	/// true only on the frame the name goes down or comes up.</summary>
	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>(), lastHeld = new HashSet<string>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static Vector3 lastMouse;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];

		internal static string KeyName(KeyCode key)
		{
			string n = key.ToString();
			switch (key)
			{
				case KeyCode.UpArrow: case KeyCode.DownArrow: case KeyCode.LeftArrow: case KeyCode.RightArrow:
					return n.Substring(0, n.Length - 5).ToLowerInvariant();
				case KeyCode.KeypadEnter: return "enter";
				case KeyCode.Joystick8Button19: return "joystick 8 button 19";
			}
			if (n.StartsWith("Alpha")) return n.Substring(5);
			if (n.StartsWith("JoystickButton")) return "joystick button " + n.Substring(14);
			return n.ToLowerInvariant();
		}

		/// <summary>
		/// A key name that is not known gives false in this stub, unlike Unity, which throws an
		/// ArgumentException.
		/// </summary>
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(string name) { return held.Contains(name) && !lastHeld.Contains(name); }
		public static bool GetKeyUp(string name) { return !held.Contains(name) && lastHeld.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(KeyName(key)); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(KeyName(key)); }
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(KeyName(key)); }
		/// <summary>
		/// Buttons are read here as held key names rather than as virtual buttons set up in Unity's
		/// Input Manager, so an undefined button name gives false in this stub where Unity throws.
		/// </summary>
		public static bool GetButton(string name) { return GetKey(name); }
		public static bool GetButtonDown(string name) { return GetKeyDown(name); }
		public static bool GetButtonUp(string name) { return GetKeyUp(name); }
		public static bool GetMouseButton(int button) { return GetKey("mouse " + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown("mouse " + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp("mouse " + button); }

		/// <summary>
		/// Mouse X and Mouse Y are the raw change in mousePosition since lastMouse, without the
		/// Input Manager sensitivity Unity applies, and an axis name that is not defined gives 0
		/// here where Unity throws.
		/// </summary>
		public static float GetAxis(string name)
		{
			if (name == "Mouse X") return mousePosition.x - lastMouse.x;
			if (name == "Mouse Y") return mousePosition.y - lastMouse.y;
			float v;
			return axes.TryGetValue(name, out v) ? v : 0f;
		}
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static bool fullScreen = true;
		public static Resolution[] resolutions = {
			new Resolution { width = 1024, height = 768 }, new Resolution { width = 1280, height = 720 },
			new Resolution { width = 1600, height = 900 }, new Resolution { width = 1920, height = 1080 } };

		public static void SetResolution(int w, int h, bool full)
		{
			width = w;
			height = h;
			fullScreen = full;
			Debug.Out.WriteLine("screen " + w + "x" + h + (full ? " fullscreen" : " windowed"));
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		/// <summary>Set by Quit; the example ends the run when it sees it.</summary>
		public static bool quitRequested;

		/// <summary>The save folder: GAME_SAVE_DIR, or save/ in the working folder.</summary>
		public static string persistentDataPath
		{
			get { return Environment.GetEnvironmentVariable("GAME_SAVE_DIR") ?? "save"; }
		}

		public static void OpenURL(string url)
		{
			Debug.Out.WriteLine("open URL " + url);
		}

		public static void Quit()
		{
			PlayerPrefs.Save();
			quitRequested = true;
			Debug.Out.WriteLine("quit");
		}
	}

	public static class Debug
	{
		internal static TextWriter Out { get { return Console.Out; } }

		public static void Log(object message) { Out.WriteLine("log: " + message); }
		public static void LogWarning(object message) { Out.WriteLine("warning: " + message); }
	}

	/// <summary>Kept in PlayerPrefs.txt in the save folder, one "key\ttype\tvalue" a line.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
						foreach (var line in File.ReadAllLines(FilePath))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
						}
				}
				return values;
			}
		}

		internal static void Unload() { values = null; }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static int GetInt(string key, int defaultValue = 0)
		{
			string v;
			return Values.TryGetValue(key, out v) && v.StartsWith("int\t") ? int.Parse(v.Substring(4), CultureInfo.InvariantCulture) : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string v;
			return Values.TryGetValue(key, out v) && v.StartsWith("string\t") ? v.Substring(7) : defaultValue;
		}

		public static void SetInt(string key, int value) { Values[key] = "int\t" + value.ToString(CultureInfo.InvariantCulture); }
		public static void SetString(string key, string value) { Values[key] = "string\t" + value; }

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			var lines = new List<string>();
			foreach (var pair in Values) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(FilePath, lines);
		}
	}

	/// <summary>Sign-in is a platform service and is not rebuilt: it always answers false.</summary>
	public class LocalUser
	{
		public void Authenticate(Action<bool> callback) { callback(false); }
	}

	public static class Social
	{
		public static LocalUser localUser = new LocalUser();
	}

	public static class WWW
	{
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}
}
