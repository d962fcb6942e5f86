// The host's commands: a player's pointer, keys and button presses, and what the player sees, as typed lines.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the game from typed lines. Each Run executes one command and advances the engine by the
/// frames that command needs.
/// </summary>
public static class Host
{
	/// <summary>
	/// World-space pointer with z kept at 0. Engine.pointer holds its screen-space copy.
	/// </summary>
	static Vector3 pointer;

	/// <summary>Starts the game afresh at build index 0, the scenes added to the build.</summary>
	public static void Start ()
	{
		Scenes.AddAll();
		Engine.Boot();
		pointer = Vector3.zero;
	}

	/// <summary>Finds an object by its names from a root, joined by '/', inactive ones included.</summary>
	public static GameObject Find (string path)
	{
		Transform t = null;
		foreach (string name in path.Split('/'))
		{
			// The first name is matched against the roots and later names against the previous
			// object's children. Among equal root names the first wins.
			t = t == null ? Engine.Roots.Select(g => g.transform).FirstOrDefault(r => r.name == name) : t.FindChild(name);
			if (t == null) return null;
		}
		return t.gameObject;
	}

	static void Frames (int n) { for (int i = 0; i < n; i++) Engine.Frame(); }

	/// <summary>
	/// Invariant culture, so "0.5" parses the same in every locale. "0,5" throws FormatException,
	/// which Run reports.
	/// </summary>
	static float Number (string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Point (Vector3 world)
	{
		pointer = new Vector3(world.x, world.y, 0);
		Engine.pointer = Camera.main.WorldToScreenPoint(pointer);
	}

	static void MoveTo (Vector3 target, int frames)
	{
		Vector3 from = pointer;
		// Steps run from 1 to frames, so the last step lands exactly on the target; with 10 frames
		// each step covers a tenth. Zero or fewer frames moves nothing.
		for (int i = 1; i <= frames; i++) { Point(Vector3.Lerp(from, target, (float)i / frames)); Engine.Frame(); }
	}

	static void Mouse (bool down) { Engine.mouseButton = down; Engine.Frame(); }

	public static void Run (string line)
	{
		// Text after '#' is ignored, and blank or comment-only lines do nothing.
		string[] a = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		try
		{
			GameObject go = null;
			// The listed commands take an object path in a[1], resolved before any frame runs.
			// "tree" alone lists every root. A missing path is reported as a missing argument.
			if ((a.Length > 1 || a[0] != "tree") && Array.IndexOf(new[] { "tree", "show", "call", "tap", "press", "moveto", "drag" }, a[0]) >= 0 && (go = Find(a[1])) == null)
				throw new ArgumentException("no object at " + a[1]);
			const int n = 10;
			switch (a[0])
			{
				// Seconds to frames, rounded: "wait 0.5" with a frame time of 0.02 runs 25 frames.
				case "wait": Frames((int)Math.Round(Number(a[1]) / Engine.frameTime)); break;
				case "scene": Console.WriteLine("scene: " + Application.loadedLevelName); break;
				case "tree": foreach (var root in go != null ? new[] { go } : Engine.Roots.ToArray()) Tree(root, ""); break;
				case "show": Show(a[1], go); break;
				case "pref": Console.WriteLine("pref " + a[1] + ": int " + PlayerPrefs.GetInt(a[1]) + ", string \"" + PlayerPrefs.GetString(a[1]) + "\""); break;
				case "call":
					// a button that is not interactable ignores a press: the object's own, or one of its children's
					for (int i = -1; i < go.transform.childCount; i++)
					{
						Button button = (i < 0 ? go.transform : go.transform.GetChild(i)).GetComponent<Button>();
						if (button != null && !button.interactable) throw new ArgumentException(button.name + " is not interactable");
					}
					// A fourth word is sent as an int when it parses as one, otherwise as a
					// string. No fourth word sends null.
					object arg = a.Length < 4 ? null : int.TryParse(a[3], out int number) ? (object)number : a[3];
					go.SendMessage(a[2], arg);
					Engine.Frame();
					break;
				case "tap": Point(go.transform.position); Mouse(true); Mouse(false); break;
				case "press": Point(go.transform.position); Mouse(true); break;
				case "release": Mouse(false); break;
				case "moveto": MoveTo(go.transform.position, a.Length > 2 ? (int)Number(a[2]) : n); break;
				case "moveby": MoveTo(pointer + new Vector3(Number(a[1]), Number(a[2]), 0), a.Length > 3 ? (int)Number(a[3]) : n); break;
				case "drag":
					GameObject to = Find(a[2]);
					if (to == null) throw new ArgumentException("no object at " + a[2]);
					Point(go.transform.position); Mouse(true);
					MoveTo(to.transform.position, a.Length > 3 ? (int)Number(a[3]) : n);
					Mouse(false);
					break;
				// Key names match case-insensitively. An unknown name throws ArgumentException and
				// is reported.
				case "key": Engine.Press((KeyCode)Enum.Parse(typeof(KeyCode), a[1], true)); Engine.Frame(); break;
				default: throw new ArgumentException("unknown command " + a[0]);
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			// Only these three exception kinds become an error line; any other leaves Run.
			Console.WriteLine("error: " + line.Trim() + ": " + (e is IndexOutOfRangeException ? "missing argument" : e.Message));
		}
	}

	static void Tree (GameObject go, string indent)
	{
		// Skip(1) drops the first component, which is always the Transform.
		Console.WriteLine(indent + go.name + (go.activeSelf ? "" : " (inactive)") + ": "
			+ string.Join(", ", go.GetComponents<Component>().Skip(1).Select(c => c.GetType().Name)));
		for (int i = 0; i < go.transform.childCount; i++) Tree(go.transform.GetChild(i).gameObject, indent + "  ");
	}

	static void Show (string path, GameObject go)
	{
		var sr = go.GetComponent<SpriteRenderer>();
		var image = go.GetComponent<Image>();
		Sprite sprite = sr != null ? sr.sprite : image != null ? image.sprite : null;
		Console.WriteLine(path + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", position " + go.transform.position
			+ ", scale " + go.transform.localScale + ", tag " + go.tag
			+ (sr == null ? "" : ", renderer " + (sr.enabled ? "on" : "off") + ", alpha " + sr.color.a.ToString("0.##"))
			+ (sprite == null ? "" : ", sprite " + sprite.name) + ", children " + go.transform.childCount);
	}
}
