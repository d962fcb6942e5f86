// Stand-in for the UnityEngine components and services that the scripts use: 2D colliders, renderers,
// sprites, particles, audio, the camera, screen, input, time, Debug and WaitForSeconds. Nothing is drawn
// or heard: a sprite is its name, a sound that plays prints a line.
using System;

namespace UnityEngine
{
	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 offset;
		public Vector2 size = new Vector2(1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Sprite : Object
	{
		public Bounds bounds = new Bounds(Vector3.zero, new Vector3(1, 1, 0));

		internal Sprite (string name) { this.name = name; }
	}

	public class Material : Object { }

	public class ParticleSystem : Component { }

	public class EllipsoidParticleEmitter : Component
	{
		public bool emit;
	}

	public class AudioSource : Behaviour
	{
		public void Play () { Console.WriteLine("play: " + name); }
		public void Stop () { }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return Engine.components.Find(c => !c.destroyed && c is Camera && c.tag == "MainCamera" && c.gameObject.activeInHierarchy) as Camera; }
		}

		float Width { get { return orthographicSize * 2 * Screen.width / Screen.height; } }

		public Vector3 ViewportToWorldPoint (Vector3 v)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (v.x - 0.5f) * Width, p.y + (v.y - 0.5f) * orthographicSize * 2, p.z + v.z);
		}

		public Vector3 ScreenToWorldPoint (Vector3 v)
		{
			return ViewportToWorldPoint(new Vector3(v.x / Screen.width, v.y / Screen.height, v.z));
		}

		public Vector3 WorldToScreenPoint (Vector3 w)
		{
			Vector3 p = transform.position;
			return new Vector3(((w.x - p.x) / Width + 0.5f) * Screen.width, ((w.y - p.y) / (orthographicSize * 2) + 0.5f) * Screen.height, w.z - p.z);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 1280 by 720 in this stub, unlike Unity, which reports the real
		/// window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public enum KeyCode { A, C, D, I, O, Q, R, S, V, W, X, Z }

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.pointer; } }
		/// <summary>
		/// GetKeyDown answers just as GetKey does here, unlike Unity, where it is true only in the
		/// frame the key went down.
		/// </summary>
		public static bool GetKeyDown (KeyCode key) { return Engine.keys.Contains(key); }
		public static bool GetKey (KeyCode key) { return Engine.keys.Contains(key); }
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.frameTime; } }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine("log: " + message); }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
