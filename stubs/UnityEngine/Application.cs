// Stand-in for UnityEngine's Application, AsyncOperation, PlayerPrefs and Resources: scenes load through the
// builders that the host adds to Engine, prefs are kept in a file under persistentDataPath, a loaded sprite
// is a blank one named after its path, a URL or a screenshot is a printed line (and a blank image file).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
				return string.IsNullOrEmpty(path)
					? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config/unity3d/ExampleStudio/MakeupSalon")
					: path;
			}
		}

		public static string loadedLevelName { get { return Engine.sceneName; } }

		public static void LoadLevel (int index) { Engine.pendingLoad = index; }
		public static void LoadLevel (string name) { Engine.pendingLoad = name; }
		public static AsyncOperation LoadLevelAsync (string name)
		{
			LoadLevel(name);
			// Here isDone turns true when Engine loads the scene at the end of the current frame,
			// whereas Unity loads over later frames.
			return Engine.pendingOperation = new AsyncOperation();
		}

		public static void OpenURL (string url) { Console.WriteLine("open URL: " + url); }

		public static void CaptureScreenshot (string path, int superSize)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllBytes(path, Convert.FromBase64String(
				"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg=="));
			Console.WriteLine("screenshot: " + path);
		}
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values;

		static string File { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (System.IO.File.Exists(File))
					foreach (var line in System.IO.File.ReadAllLines(File).Select(l => l.Split('\t')).Where(l => l.Length == 3))
						values[line[0]] = line[1] == "int" ? (object)int.Parse(line[2]) : line[2];
				return values;
			}
		}

		static void Set (string key, object value)
		{
			Values[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			// Each set rewrites the whole file at once, whereas Unity keeps changes in memory
			// until PlayerPrefs.Save or quit.
			System.IO.File.WriteAllLines(File, values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
		}

		public static void SetInt (string key, int value) { Set(key, value); }
		public static void SetString (string key, string value) { Set(key, value); }

		public static int GetInt (string key)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString (string key)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}
	}

	public static class Resources
	{
		public static T Load<T> (string path) where T : Object
		{
			return typeof(T) == typeof(Sprite) ? (T)(Object)new Sprite(path) : null;
		}
	}
}
