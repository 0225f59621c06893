// Stand-in for the game engine's player loop: the loaded scene, the scene and prefab builders that
// the host registers, and one frame of 1/30 s (start, physics, Update, coroutines, OnGUI).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("example")]

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Each frame advances time by this fixed 1/30 s times timeScale, unlike Unity, which
		/// measures the real time between frames.
		/// </summary>
		public const float FrameTime = 1f / 30f;
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static List<Coroutine> routines = new List<Coroutine>();
		internal static int frameCount;
		internal static string pendingLevel;

		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		public static void RegisterPrefab(string name, Func<GameObject> builder)
		{
			prefabs[name] = new GameObject(name, false) { builder = builder };
		}

		// Finds an object of the loaded scene by name, active or not.
		public static GameObject FindAny(string name)
		{
			return objects.Find(go => go.name == name && !go.destroyed);
		}

		public static void Load(string level)
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects = new List<GameObject>();
			scripts = new List<MonoBehaviour>();
			routines = new List<Coroutine>();
			Physics.touching.Clear();
			Application.loadedLevelName = level;
			Debug.Log("[level] " + level);
			Action build;
			if (scenes.TryGetValue(level, out build)) build();
			else Debug.Log("no scene named " + level);
		}

		public static void Frame()
		{
			frameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			StartScripts();
			// Physics steps once a frame here; Unity runs fixed-timestep physics, by default every
			// 0.02 s, zero or more times per frame.
			Physics.Step();
			foreach (MonoBehaviour script in Running()) script.Call("Update");
			foreach (Coroutine c in routines.ToArray()) if (c.Due) c.Step();
			routines.RemoveAll(c => c.done);
			foreach (MonoBehaviour script in Running()) script.Call("OnGUI");
			Input.EndFrame();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		static void StartScripts()
		{
			bool more = true;
			while (more)
			{
				more = false;
				foreach (MonoBehaviour script in scripts.ToArray())
					if (!script.started && script.enabled && script.gameObject.activeInHierarchy)
					{
						script.started = true;
						more = true;
						script.Call("Start");
					}
			}
		}

		static List<MonoBehaviour> Running()
		{
			return scripts.FindAll(s => s.started && s.enabled && s.gameObject.activeInHierarchy);
		}

		internal static void Report(MonoBehaviour script, string method, Exception e)
		{
			Console.WriteLine("[exception] " + script.GetType().Name + "." + method + ": " + e.GetType().Name + ": " + e.Message);
		}
	}
}
