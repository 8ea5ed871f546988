// Stand-in for the Unity engine's player loop, run by the host one frame at a time: Start, Update,
// Invoke, coroutines, time and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameLength = 1f / 30;
		// The scenes by name, each with the code that builds its objects; the host registers them.
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		// Every live object, the loaded scene's and those kept across loads, in the order of creation.
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string loadedScene;
		public static bool quit;
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static AsyncOperation loading;
		static readonly List<Pending> pending = new List<Pending>();
		static int frame;
		static bool sceneStarting;

		// An Invoke (method) or a coroutine (routine) waiting for its time.
		class Pending
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string method;
			public float due;
			public int frame;
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / frameLength); i > 0 && !quit; i--) Frame();
		}

		// One frame: Start for the behaviours that have not started, in the order in which they were
		// added, then Update, then what is due; a scene asked for is loaded at the end.
		public static void Frame()
		{
			frame++;
			// The first frame of a scene counts no time: its load took it.
			Time.deltaTime = sceneStarting ? 0 : frameLength * Time.timeScale;
			sceneStarting = false;
			Time.time += Time.deltaTime;
			behaviours.RemoveAll(b => b.destroyed);
			foreach (var behaviour in behaviours.ToArray())
				if (!behaviour.started && behaviour.live)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			foreach (var behaviour in behaviours.ToArray())
				if (behaviour.started && behaviour.live) behaviour.Call("Update");
			// What is due runs on the frame nearest its time, and never on the frame that set it.
			foreach (var waiting in pending.ToArray())
			{
				if (waiting.owner.destroyed) pending.Remove(waiting);
				else if (waiting.frame < frame && waiting.due <= Time.time + Time.deltaTime / 2)
				{
					pending.Remove(waiting);
					if (waiting.routine != null) Step(waiting.owner, waiting.routine);
					else waiting.owner.Call(waiting.method);
				}
			}
			if (loading == null) return;
			if (!loading.isDone) loading.progress = Math.Min(1, loading.progress + 0.25f);
			else
			{
				string scene = loading.scene;
				loading = null;
				Load(scene);
			}
		}

		// Replaces the loaded scene, keeping the objects marked DontDestroyOnLoad.
		public static void Load(string scene)
		{
			if (!scenes.TryGetValue(scene, out var build))
			{
				Debug.Log($"Scene '{scene}' couldn't be loaded");
				return;
			}
			foreach (var obj in objects.ToArray())
				if (!obj.kept && obj.transform.parent == null) Object.Destroy(obj);
			loadedScene = scene;
			sceneStarting = true;
			build();
		}

		// A clean engine: no objects, time at 0 and running, no saved ints, no input, Unity Ads not set up.
		public static void Reset()
		{
			foreach (var obj in objects.ToArray())
				if (obj.transform.parent == null) Object.Destroy(obj);
			loadedScene = null;
			pending.Clear();
			loading = null;
			quit = false;
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.pause = false;
			PlayerPrefs.ints.Clear();
			Input.held.Clear();
			Advertisements.Advertisement.gameId = null;
		}

		internal static void Schedule(MonoBehaviour owner, IEnumerator routine, string method, float delay) =>
			pending.Add(new Pending { owner = owner, routine = routine, method = method, due = Time.time + delay, frame = frame });

		// Runs a coroutine up to its next yield, and waits as it asks: WaitForSeconds, or null for a frame.
		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext()) Schedule(owner, routine, null, (routine.Current as WaitForSeconds)?.seconds ?? 0);
			}
			catch (Exception e)
			{
				Debug.Log(e);
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner) => pending.RemoveAll(p => p.owner == owner && p.routine != null);
	}

	public class AsyncOperation
	{
		internal string scene;
		public float progress { get; internal set; }
		public bool isDone => progress >= 1;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// Scaled time: at a timeScale of 0 it stands still.
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Engine.loading = new AsyncOperation { scene = name, progress = 1 };
		public static AsyncOperation LoadLevelAsync(string name) => Engine.loading = new AsyncOperation { scene = name };
		// Stands for the browser or the store.
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
		public static void Quit() => Engine.quit = true;
	}
}
