// Stand-in for the Unity player loop: simulated frames of 1/30 s with Awake, OnEnable, Start, Update,
// Invoke, coroutines, 2D trigger and mouse messages, Destroy at the end of the frame and scene loading.
// The few public members here are the host's: register scenes, boot, run frames, pointer and keys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1f / 30;

		internal class Routine { public MonoBehaviour owner; public System.Collections.IEnumerator it; public int frame; public float wakeAt; }
		internal class Invocation { public MonoBehaviour owner; public string method; public float at, rate; }

		internal static List<Transform> roots = new List<Transform>();
		internal static List<Component> components = new List<Component>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool loading;
		internal static float time;
		internal static string sceneName = "";
		internal static object pendingLoad;
		internal static AsyncOperation pendingOperation;

		static int frame;
		static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static GameObject mouseTarget;
		static bool wasPressed;

		/// <summary>The pointer in screen pixels and the mouse button, as the player holds them.</summary>
		public static Vector3 pointer;
		public static bool mouseButton;

		public static IEnumerable<GameObject> Roots { get { return roots.Select(t => t.gameObject).ToList(); } }

		/// <summary>Adds a scene to the build, at the next build index.</summary>
		public static void AddScene (string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		/// <summary>Starts the game afresh at build index 0.</summary>
		public static void Boot ()
		{
			foreach (var t in roots.ToList()) DestroyNow(t.gameObject);
			components.Clear(); destroyQueue.Clear(); kept.Clear(); routines.Clear(); invokes.Clear(); keys.Clear(); contacts.Clear();
			frame = 0; time = 0; mouseTarget = null; wasPressed = mouseButton = false; pointer = Vector3.zero;
			PlayerPrefs.values = null;
			// Random is reseeded with 1 on every Boot, so each run draws the same numbers, whereas
			// Unity seeds it differently at each start.
			Random.generator = new System.Random(1);
			Application.LoadLevel(0);
			EndOfFrame();
		}

		public static void Press (KeyCode key) { keys.Add(key); }

		public static void Frame ()
		{
			frame++;
			time = frame * frameTime;
			foreach (var mb in Behaviours())
				if (!mb.started && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy) { mb.started = true; Call(mb, "Start", null); }
			Mouse();
			foreach (var mb in Behaviours())
				if (mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "Update", null);
			foreach (var i in invokes.Where(i => i.at <= time + 1e-4f).ToList())
			{
				if (i.rate < 0) invokes.Remove(i); else i.at += i.rate;
				if (!i.owner.destroyed) Call(i.owner, i.method, null);
			}
			foreach (var r in routines.Where(r => r.frame < frame && time + 1e-4f >= r.wakeAt).ToList())
				if (routines.Contains(r)) Step(r);
			Physics();
			keys.Clear();
			EndOfFrame();
		}

		static List<MonoBehaviour> Behaviours () { return components.OfType<MonoBehaviour>().ToList(); }

		internal static void Step (Routine r)
		{
			try
			{
				if (!r.it.MoveNext()) { routines.Remove(r); return; }
			}
			catch (Exception e) { routines.Remove(r); Error(e, r.owner, "coroutine"); return; }
			if (!routines.Contains(r)) routines.Add(r);
			r.frame = frame;
			var wait = r.it.Current as WaitForSeconds;
			r.wakeAt = wait != null ? time + wait.seconds : 0;
		}

		static void Mouse ()
		{
			bool down = mouseButton && !wasPressed, up = !mouseButton && wasPressed;
			wasPressed = mouseButton;
			if (down)
			{
				Vector3 p = Camera.main.ScreenToWorldPoint(pointer);
				// The target is the live box collider under the pointer with the lowest z, with
				// ties going to the newest id, whereas Unity picks by a raycast from the camera.
				mouseTarget = Live().Where(c => Rect(c).Contains(p))
					.OrderBy(c => c.transform.position.z).ThenByDescending(c => c.id).Select(c => c.gameObject).FirstOrDefault();
				if (mouseTarget != null) Send(mouseTarget, "OnMouseDown", null);
			}
			else if (mouseTarget != null && mouseTarget.activeInHierarchy)
				Send(mouseTarget, up ? "OnMouseUp" : "OnMouseDrag", null);
			if (up) mouseTarget = null;
		}

		static IEnumerable<BoxCollider2D> Live ()
		{
			return components.OfType<BoxCollider2D>().Where(c => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy);
		}

		static Bounds Rect (BoxCollider2D c)
		{
			Vector3 scale = c.transform.lossyScale;
			Vector3 size = Vector3.Scale(c.size, scale);
			return new Bounds(c.transform.position + Vector3.Scale(c.offset, scale), new Vector3(Math.Abs(size.x), Math.Abs(size.y), 0));
		}

		/// <summary>
		/// Here any two overlapping enabled box colliders on different objects get trigger
		/// messages, with no Rigidbody2D or isTrigger check. The messages also come after Update,
		/// invokes and coroutines, whereas Unity sends them from its physics step before Update.
		/// </summary>
		static void Physics ()
		{
			var live = Live().ToList();
			var rects = live.Select(Rect).ToList();
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
					if (live[i].gameObject != live[j].gameObject && rects[i].Overlaps(rects[j]))
						now.Add(live[i].id < live[j].id ? (live[i], live[j]) : (live[j], live[i]));
			var events = now.Select(p => (contacts.Contains(p) ? "OnTriggerStay2D" : "OnTriggerEnter2D", p))
				.Concat(contacts.Where(p => !now.Contains(p)).Select(p => ("OnTriggerExit2D", p))).ToList();
			contacts = now;
			foreach (var (message, (a, b)) in events)
			{
				if (!a.destroyed && a.gameObject.activeInHierarchy) Send(a.gameObject, message, b);
				if (!b.destroyed && b.gameObject.activeInHierarchy) Send(b.gameObject, message, a);
			}
		}

		static void EndOfFrame ()
		{
			while (destroyQueue.Count > 0)
			{
				var list = destroyQueue.ToList();
				destroyQueue.Clear();
				foreach (var o in list)
				{
					if (o is GameObject) DestroyNow((GameObject)o);
					else if (!o.destroyed) { o.destroyed = true; ((Component)o).gameObject.components.Remove((Component)o); }
				}
				Forget();
			}
			if (pendingLoad != null) Load();
		}

		static void DestroyNow (GameObject go)
		{
			if (go.destroyed) return;
			Transform t = go.transform;
			(t._parent == null ? roots : t._parent.children).Remove(t);
			Mark(go);
			kept.Remove(go);
		}

		static void Mark (GameObject go)
		{
			go.destroyed = true;
			foreach (var c in go.components) c.destroyed = true;
			foreach (var child in go.transform.children) Mark(child.gameObject);
		}

		static void Forget ()
		{
			components.RemoveAll(c => c.destroyed);
			routines.RemoveAll(r => r.owner.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);
		}

		static void Load ()
		{
			object target = pendingLoad;
			pendingLoad = null;
			int index = target is int ? (int)target : scenes.FindIndex(s => s.Key == (string)target);
			if (index < 0 || index >= scenes.Count)
			{
				Error("Level '" + target + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (var t in roots.ToList()) if (!kept.Contains(t.gameObject)) DestroyNow(t.gameObject);
			Forget();
			sceneName = scenes[index].Key;
			loading = true;
			try { scenes[index].Value(); }
			finally { loading = false; }
			foreach (var t in roots.ToList()) if (!kept.Contains(t.gameObject) && t.gameObject.activeSelf) Activate(t.gameObject, true);
			if (pendingOperation != null) pendingOperation.isDone = true;
			pendingOperation = null;
		}

		internal static void Activate (GameObject go, bool nowActive)
		{
			if (loading) return;
			foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
			{
				// Deactivation only drops the behaviour's coroutines and calls no OnDisable,
				// whereas Unity sends OnDisable to each enabled behaviour.
				if (!nowActive) routines.RemoveAll(r => r.owner == mb);
				else if (!mb.awoken) Awaken(mb);
				else if (mb.enabled) Call(mb, "OnEnable", null);
			}
			foreach (var child in go.transform.children.ToList())
				if (child.gameObject.activeSelf) Activate(child.gameObject, nowActive);
		}

		internal static void Awaken (MonoBehaviour mb)
		{
			mb.awoken = true;
			Call(mb, "Awake", null);
			if (mb.enabled) Call(mb, "OnEnable", null);
		}

		internal static GameObject Clone (GameObject go, Transform parent, Dictionary<Object, Object> map)
		{
			var clone = new GameObject(go.name) { tag = go.tag };
			clone.active = go.active;
			map[go] = clone;
			map[go.transform] = clone.transform;
			Transform t = clone.transform;
			if (parent != null) { roots.Remove(t); t._parent = parent; parent.children.Add(t); }
			t.localPosition = go.transform.localPosition;
			t.localScale = go.transform.localScale;
			t.localRotation = go.transform.localRotation;
			foreach (var c in go.components.Where(c => !(c is Transform)))
			{
				var copy = (Component)Activator.CreateInstance(c.GetType());
				clone.Attach(copy);
				map[c] = copy;
			}
			foreach (var child in go.transform.children) Clone(child.gameObject, t, map);
			return clone;
		}

		internal static void CopyFields (Dictionary<Object, Object> map)
		{
			foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
				for (Type type = pair.Key.GetType(); type != typeof(Object); type = type.BaseType)
					foreach (var f in type.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
						if ((f.Attributes & FieldAttributes.NotSerialized) == 0) f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
		}

		static object Remap (object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (o != null && map.ContainsKey(o)) return map[o];
			var array = value as Object[];
			if (array == null) return value;
			var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
			for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array[i], map), i);
			return copy;
		}

		static MethodInfo Method (Type type, string name)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, name), out m)) return m;
			for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			return methods[(type, name)] = m;
		}

		/// <summary>Calls the method on every MonoBehaviour of the object; false when none has it.</summary>
		internal static bool Send (GameObject go, string name, object value)
		{
			bool received = false;
			foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
				if (!mb.destroyed && Method(mb.GetType(), name) != null) { received = true; Call(mb, name, value); }
			return received;
		}

		internal static void Call (MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = Method(mb.GetType(), name);
			if (m == null) return;
			try { m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { Error(e.InnerException, mb, name); }
			catch (ArgumentException e) { Error(e, mb, name); }
		}

		static void Error (Exception e, MonoBehaviour mb, string where)
		{
			Error(e.GetType().Name + ": " + e.Message + " (" + mb.GetType().Name + "." + where + " on " + mb.name + ")");
		}

		internal static void Error (string message) { Console.WriteLine("error: " + message); }
	}
}
