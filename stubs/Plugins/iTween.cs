// Stand-in for the iTween plug-in: MoveTo and ScaleTo with the keys that the scripts pass (position / scale,
// time, delay, islocal, easetype). The tween is a component on its object: once its delay has passed it
// replaces the tween of the same kind there and moves the value, linearly over game time, to the target.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	string kind;
	Vector3 from, to;
	float time, delay, elapsed;
	bool isLocal, running;

	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch(target, "position", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch(target, "scale", args); }

	static void Launch (GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.to = (Vector3)args[kind];
		tween.time = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1;
		tween.delay = args.ContainsKey("delay") ? System.Convert.ToSingle(args["delay"]) : 0;
		tween.isLocal = kind == "scale" || args.ContainsKey("islocal") && (bool)args["islocal"];
	}

	Vector3 Value
	{
		get { return kind == "scale" ? transform.localScale : isLocal ? transform.localPosition : transform.position; }
		set
		{
			if (kind == "scale") transform.localScale = value;
			else if (isLocal) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update ()
	{
		if (!running)
		{
			delay -= Time.deltaTime;
			if (delay > 0) return;
			running = true;
			from = Value;
			foreach (iTween other in gameObject.GetComponents<iTween>())
				if (other != this && other.kind == kind && other.running) Destroy(other);
		}
		elapsed += Time.deltaTime;
		Value = Vector3.Lerp(from, to, time <= 0 ? 1 : elapsed / time);
		if (elapsed >= time) Destroy(this);
	}
}
