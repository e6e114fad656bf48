// Stand-in for the Unity engine (namespace UnityEngine), which can't run here: only the members that
// the scripts call, and, for the host that plays the engine's part (the example and the tests),
// new GameObject().AddComponent<T>() and MonoBehaviour.RunFrame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (MonoBehaviour behaviour in MonoBehaviour.scene)
				if (behaviour is T found)
					return found;
			return null;
		}
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component> ();

		/// <summary>Calls the new behaviour's Awake, as the engine does.</summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			if (component is MonoBehaviour behaviour) {
				MonoBehaviour.scene.Add (behaviour);
				behaviour.Call ("Awake");
			}
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal static List<MonoBehaviour> scene = new List<MonoBehaviour> ();
		static List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		static float time;
		bool started;

		public static void print (object message)
		{
			Debug.Log (message);
		}

		public void Invoke (string methodName, float delay)
		{
			invokes.Add ((this, methodName, time + delay));
		}

		/// <summary>
		/// One frame, seconds after the last: Start once on each behaviour not yet started, then Update on
		/// each, then every Invoke whose delay has passed.
		/// </summary>
		public static void RunFrame (float seconds)
		{
			time += seconds;
			foreach (MonoBehaviour behaviour in scene.ToArray ())
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
			foreach (MonoBehaviour behaviour in scene.ToArray ())
				behaviour.Call ("Update");
			foreach (var invoke in invokes.ToArray ())
				if (invoke.due <= time) {
					invokes.Remove (invoke);
					invoke.target.Call (invoke.method);
				}
		}

		internal void Call (string method)
		{
			GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	/// <summary>In memory; a missing key reads 0.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			ints.TryGetValue (key, out int value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}

	public static class Resources
	{
		/// <summary>A Texture2D named path when Resources/path.png lies beside the program, else null.</summary>
		public static Object Load (string path)
		{
			return File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	public class Animator : Component
	{
		/// <summary>Every trigger set, in order.</summary>
		public List<string> triggers = new List<string> ();

		public void SetTrigger (string name)
		{
			triggers.Add (name);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex)
		{
			return new AnimatorStateInfo ();
		}
	}

	public class Texture2D : Object
	{
	}

	public class GUITexture : Component
	{
		public Texture2D texture;
		/// <summary>Set by the host: where the texture stands on screen, in pixels.</summary>
		public Rect pixelInset;

		public Rect GetScreenRect ()
		{
			return pixelInset;
		}
	}

	public class GUIText : Component
	{
		public string text;
		public int fontSize;
	}

	/// <summary>Set by the host.</summary>
	public static class Screen
	{
		public static int width;
	}

	/// <summary>touches is set by the host.</summary>
	public static class Input
	{
		public static bool multiTouchEnabled;
		public static Touch[] touches = new Touch[0];
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public TouchPhase phase;
		public Vector2 position;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public class HideInInspectorAttribute : Attribute
	{
	}
}
