// Stand-in for UnityEngine's Object, GameObject, Component, Behaviour, MonoBehaviour and Transform:
// the members that the game's scripts and the plug-in stand-ins call, run by Engine's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		[NonSerialized] internal int id = ++lastId;
		[NonSerialized] internal bool destroyed;
		[NonSerialized] string _name;

		public virtual string name { get { return _name; } set { _name = value; } }

		internal static bool Dead (Object o) { return (object)o == null || o.destroyed; }
		public static bool operator == (Object a, Object b) { return (object)a == (object)b || Dead(a) && Dead(b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !Dead(o); }
		public override bool Equals (object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode () { return id; }
		public override string ToString () { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy (Object o) { if (!Dead(o)) Engine.destroyQueue.Add(o); }
		public static void DontDestroyOnLoad (Object o) { Engine.kept.Add(o as GameObject ?? ((Component)o).gameObject); }

		public static T Instantiate<T> (T original) where T : Object
		{
			GameObject go = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject clone = Engine.Clone(go, null, map);
			clone.name = go.name + "(Clone)";
			clone.transform.position = go.transform.position;
			Engine.CopyFields(map);
			Engine.Activate(clone, true);
			return (T)map[original];
		}

		public static T FindObjectOfType<T> () where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType (Type type)
		{
			return Engine.components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy);
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal List<Component> components = new List<Component>();
		[NonSerialized] internal bool active = true;
		[NonSerialized] Transform _transform;

		public string tag = "Untagged";

		public GameObject () : this("New Game Object") { }
		public GameObject (string name)
		{
			this.name = name;
			_transform = new Transform();
			Attach(_transform);
			Engine.roots.Add(_transform);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return !destroyed && active && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Engine.Activate(this, !was);
		}

		public T GetComponent<T> () { return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T> () { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T();
			Attach(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (!Engine.loading && activeInHierarchy && mb != null) Engine.Awaken(mb);
			return c;
		}

		internal void Attach (Component c)
		{
			c.gameObject = this;
			components.Add(c);
			Engine.components.Add(c);
		}

		public void SendMessage (string methodName) { SendMessage(methodName, null); }
		public void SendMessage (string methodName, object value)
		{
			if (!activeInHierarchy || !Engine.Send(this, methodName, value))
				Engine.Error("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject go;

		public GameObject gameObject { get { return go; } internal set { go = value; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public T GetComponent<T> () { return go.GetComponent<T>(); }
		public void SendMessage (string methodName) { go.SendMessage(methodName); }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				var mb = this as MonoBehaviour;
				// Turning a behaviour off calls no OnDisable here, whereas Unity calls it; turning
				// it on calls OnEnable as Unity does.
				if (value && mb != null && mb.awoken && go.activeInHierarchy) Engine.Call(mb, "OnEnable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, started;

		/// <summary>
		/// Returns nothing here, whereas Unity's StartCoroutine returns a Coroutine.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Engine.Error("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return;
			}
			Engine.Step(new Engine.Routine { owner = this, it = routine });
		}

		public void StopCoroutine (IEnumerator routine) { Engine.routines.RemoveAll(r => r.it == routine); }

		public void Invoke (string methodName, float time) { InvokeRepeating(methodName, time, -1); }
		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, at = Engine.time + time, rate = repeatRate });
		}
		public void CancelInvoke (string methodName) { Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }

		public static void print (object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		[NonSerialized] internal Transform _parent;
		[NonSerialized] internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion localRotation { get; set; }

		public Vector3 lossyScale { get { return _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); } }

		public Vector3 position
		{
			// Parent rotation is ignored here, whereas Unity also rotates by it: a parent at
			// (1,0,0) with scale (2,2,1) and local (1,1,0) gives (3,2,0).
			get { return _parent == null ? localPosition : _parent.position + Vector3.Scale(_parent.lossyScale, localPosition); }
			set { localPosition = _parent == null ? value : Vector3.Unscale(value - _parent.position, _parent.lossyScale); }
		}

		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 worldPosition = position, worldScale = lossyScale;
				bool was = gameObject.activeInHierarchy;
				(_parent == null ? Engine.roots : _parent.children).Remove(this);
				_parent = value;
				(_parent == null ? Engine.roots : _parent.children).Add(this);
				position = worldPosition;
				localScale = _parent == null ? worldScale : Vector3.Unscale(worldScale, _parent.lossyScale);
				if (was != gameObject.activeInHierarchy) Engine.Activate(gameObject, !was);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
		/// <summary>
		/// Only direct children with exactly this name are matched, whereas Unity's Find and
		/// FindChild also follow paths with slashes.
		/// </summary>
		public Transform FindChild (string childName) { return children.FirstOrDefault(c => c.name == childName); }
	}
}
