// Stand-in for the Unity engine (UnityEngine), which is not rebuilt: the log, saved prefs (in memory),
// the clock, touches and random numbers, as the scripts use them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) {
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			ints [key] = value;
		}

		/// <summary>
		/// Saves nothing; Unity's Save writes prefs to disk.
		/// </summary>
		public static void Save () {
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	public static class Time
	{
		/// <summary>
		/// Moves only by the seconds Host.Frame adds; Unity's follows the real clock.
		/// </summary>
		public static float realtimeSinceStartup { get; internal set; }
	}

	public enum TouchPhase { Began }

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static Touch[] touches = new Touch[0];

		public static int touchCount {
			get { return touches.Length; }
		}

		public static Touch GetTouch (int index) {
			return touches [index];
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}

		public static void InitState (int seed) {
			random = new System.Random (seed);
		}
	}
}
