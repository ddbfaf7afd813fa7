// A plain stand-in of the Unity engine's static services (time, application, saved prefs, random numbers, physics
// settings), for running the scripts in src/ off the engine. Prefs are kept in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, unscaledTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static string loadedLevelName;
		// No store app is here: the last URL opened stays where a test can read it.
		public static string openedURL;
		public static event Action quitting;

		// Loading a scene empties the open one.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Engine.scene.Clear();
		}

		public static void Quit()
		{
			if (quitting != null) quitting();
		}

		public static void OpenURL(string url) { openedURL = url; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }

		// Both ends included.
		public static float Range(float min, float max) { return min + (max - min) * (random.Next(16777217) / 16777216f); }
	}

	public static class Physics
	{
		static HashSet<Tuple<Collider, Collider>> ignored = new HashSet<Tuple<Collider, Collider>>();

		public static void IgnoreCollision(Collider a, Collider b)
		{
			ignored.Add(Tuple.Create(a, b));
			ignored.Add(Tuple.Create(b, a));
		}

		public static bool GetIgnoreCollision(Collider a, Collider b) { return ignored.Contains(Tuple.Create(a, b)); }
	}
}
