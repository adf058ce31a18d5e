// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which is not rebuilt: only the
// members that the scripts in src/ and the example call, so that they build and run without Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public class Object {
		/// <summary>
		/// Only a null reference converts to false here, while Unity also gives false for a
		/// destroyed object.
		/// </summary>
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine (IEnumerator routine)
		{
			// The routine runs on its own thread and sleeps for each yielded
			// WaitForSecondsRealtime, unlike Unity, which steps coroutines on the main thread once
			// per frame.
			new Thread (() => { while (routine.MoveNext ()) Thread.Sleep ((int)(((WaitForSecondsRealtime)routine.Current).waitTime * 1000)); }).Start ();
		}

		public static void print (object message) { Debug.Log (message); }
	}

	public class GameObject : Object {
		List<Component> components = new List<Component> ();
		public Transform transform;
		public bool activeSelf = true;

		public GameObject () { transform = AddComponent<Transform> (); }

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return (T)components.Find (c => c is T); }

		public void SetActive (bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			SendMessage (value ? "OnEnable" : "OnDisable");
		}

		public void SendMessage (string methodName)
		{
			foreach (Component component in components.ToArray ())
				component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (component, null);
		}
	}

	public class Transform : Component {
		List<Transform> children = new List<Transform> ();
		public Vector3 position;
		public Vector3 eulerAngles;

		/// <summary>
		/// Adds the child without removing it from an earlier parent's list, unlike Unity, which
		/// moves it.
		/// </summary>
		public void SetParent (Transform parent) { parent.children.Add (this); }
		public Transform GetChild (int index) { return children [index]; }
		public int GetChildCount () { return children.Count; }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public class WaitForSecondsRealtime {
		public float waitTime;

		public WaitForSecondsRealtime (float time) { waitTime = time; }
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) { Debug.Log ("AudioSource played a clip"); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	// Kept in memory for the run
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) { return ints.GetValueOrDefault (key, defaultValue); }

		public static void SetInt (string key, int value) { ints [key] = value; }
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		// The key pressed this frame, set by the host around its Update call
		public static KeyCode keyDown;

		public static bool GetKeyDown (KeyCode key) { return keyDown == key; }
	}

	public static class Application {
		// Loads no scene: records and logs the name asked for
		public static string loadedLevelName;

		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
			Debug.Log ("Loading scene " + name);
		}
	}

	public static class Time {
		public static float timeScale = 1;
	}
}

namespace UnityEngine.UI
{
	public class Button : Component {
		public bool interactable = true;
	}
}
