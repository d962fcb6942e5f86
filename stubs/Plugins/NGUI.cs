// Stand-in for NGUI's tweens (UITweener, TweenPosition, TweenScale) and EventDelegate: a tween plays while it
// is enabled, from its start each time it is enabled; a once-tween calls its finished callbacks at its end and
// disables itself, a loop starts over, a ping-pong goes back and forth.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback ();
}

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }

	public Style style;
	public float duration = 1;
	public float delay;

	List<EventDelegate.Callback> onFinished = new List<EventDelegate.Callback>();
	float elapsed;
	bool playing;

	public void AddOnFinished (EventDelegate.Callback callback) { onFinished.Add(callback); }

	protected abstract void Sample (float factor);

	void OnEnable () { playing = false; }

	void Update ()
	{
		if (!playing) { playing = true; elapsed = -delay; }
		elapsed += Time.deltaTime;
		if (elapsed < 0) return;
		float t = duration <= 0 ? 1 : elapsed / duration;
		if (style == Style.Once && t >= 1)
		{
			Sample(1);
			enabled = false;
			foreach (var callback in onFinished.ToArray()) callback();
			return;
		}
		t %= style == Style.PingPong ? 2 : 1;
		Sample(t > 1 ? 2 - t : t);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample (float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;

	protected override void Sample (float factor) { transform.localScale = Vector3.Lerp(from, to, factor); }
}
