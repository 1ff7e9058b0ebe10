// Stand-in for the Unity engine (UnityEngine), which is not rebuilt: GameObject, MonoBehaviour with
// coroutines by name, and Host, the engine's own loop, which runs one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<MonoBehaviour> components = new List<MonoBehaviour> ();
		public string name;

		public GameObject () {
			all.Add (this);
		}

		public T AddComponent<T> () where T : MonoBehaviour, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			component.Call ("Awake");
			return component;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour
	{
		const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		public GameObject gameObject { get; internal set; }

		/// <summary>
		/// Does nothing; Unity keeps the object across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (GameObject target) {
		}

		/// <summary>
		/// Finds a component of the type on any object; Unity's skips inactive ones.
		/// </summary>
		public static T FindObjectOfType<T> () where T : MonoBehaviour {
			return GameObject.all.SelectMany (go => go.components).OfType<T> ().FirstOrDefault ();
		}

		internal void Call (string methodName, params object[] args) {
			MethodInfo method = GetType ().GetMethod (methodName, Members);
			if (method != null && method.GetParameters ().Length == args.Length)
				method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		public void StartCoroutine (string methodName, object value = null) {
			MethodInfo method = GetType ().GetMethod (methodName, Members);
			object[] args = method.GetParameters ().Length == 0 ? null : new [] { value };
			new Host.Routine { owner = this, name = methodName, body = (IEnumerator)method.Invoke (this, args) }.Step ();
		}

		public void StopCoroutine (string methodName) {
			Host.routines.RemoveAll (r => r.owner == this && r.name == methodName);
		}
	}

	public static class Host
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			WaitForSeconds wait;
			int frame;
			float start;

			public void Step () {
				if (!body.MoveNext ())
					return;
				wait = body.Current as WaitForSeconds;
				frame = frameCount;
				start = Time.realtimeSinceStartup;
				routines.Add (this);
			}

			public bool Due () {
				// A WaitForSeconds is timed here on realtimeSinceStartup; Unity times it on scaled
				// game time.
				return wait == null ? frame < frameCount : Time.realtimeSinceStartup - start >= wait.seconds;
			}
		}

		internal static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<string[]> messages = new List<string[]> ();
		static int frameCount;

		// What UnitySendMessage hands to the engine: delivered at the start of the next frame.
		public static void SendMessage (string gameObjectName, string methodName, string message) {
			messages.Add (new [] { gameObjectName, methodName, message });
		}

		public static void Frame (float seconds, params Touch[] touches) {
			frameCount++;
			Time.realtimeSinceStartup += seconds;
			Input.touches = touches;
			string[][] sent = messages.ToArray ();
			messages.Clear ();
			foreach (string[] m in sent)
				foreach (MonoBehaviour c in GameObject.all.Where (go => go.name == m [0]).SelectMany (go => go.components).ToArray ())
					c.Call (m [1], m [2]);
			// Only Update is called each frame; Unity also calls Start once before a component's
			// first Update.
			foreach (MonoBehaviour c in GameObject.all.SelectMany (go => go.components).ToArray ())
				c.Call ("Update");
			foreach (Routine r in routines.ToArray ())
				if (routines.Contains (r) && r.Due ()) {
					routines.Remove (r);
					r.Step ();
				}
		}
	}
}
