// Stand-in for the Unity engine: the host's side. It runs frames, feeds input, loads levels
// through registered scene builders and records every line the engine prints.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invoke
		{
			public MonoBehaviour owner;
			public string method;
			public float at, every;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static readonly List<Invoke> invokes = new List<Invoke> ();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>> ();
		static int frame;

		/// <summary>Every line printed since the last reset, in order.</summary>
		public static readonly List<string> Lines = new List<string> ();
		/// <summary>Whether lines are also written to the console.</summary>
		public static bool Echo = true;

		internal static void Print (string line)
		{
			Lines.Add (line);
			if (Echo) Console.WriteLine (line);
		}

		/// <summary>Forgets every object, scene builder, coroutine, input and line.</summary>
		public static void Reset ()
		{
			objects.Clear ();
			destroyQueue.Clear ();
			coroutines.Clear ();
			invokes.Clear ();
			scenes.Clear ();
			touching.Clear ();
			Lines.Clear ();
			Input.current = new Touch[0];
			Input.keysDown.Clear ();
			Input.acceleration = Vector3.zero;
			Time.timeScale = 1;
			Time.time = Time.deltaTime = 0;
			Application.pendingLevel = Application.loadedLevelName = null;
			SetScreen (800, 480);
			frame = 0;
		}

		public static void SetScreen (int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		/// <summary>The builder creates the level's objects when Application.LoadLevel names it.</summary>
		public static void RegisterScene (string name, Action builder) { scenes[name] = builder; }

		public static void SetTouches (params Touch[] touches) { Input.current = touches; }
		public static void PressKey (KeyCode key) { Input.keysDown.Add (key); }
		public static void SetTilt (Vector3 acceleration) { Input.acceleration = acceleration; }

		/// <summary>Loads a level at once, as the player's start does with the first one.</summary>
		public static void LoadLevel (string name)
		{
			Application.pendingLevel = name;
			SwapLevel ();
		}

		/// <summary>Runs one frame of dt unscaled seconds.</summary>
		public static void Frame (float dt)
		{
			frame++;
			// deltaTime is not capped here, unlike Unity, which limits it by
			// Time.maximumDeltaTime.
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;

			// Awake and Start wait for the next Frame here, whereas Unity calls Awake as soon as a
			// component is added or its level loads; a level built by SwapLevel at one frame's end
			// wakes at the start of the next.
			foreach (var b in Behaviours (false).Where (b => !b.awoken)) {
				b.awoken = true;
				Call (b, "Awake");
			}
			foreach (var b in Behaviours (true).Where (b => !b.started)) {
				b.started = true;
				Call (b, "Start");
			}

			foreach (var body in objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<Rigidbody> ()).ToList ())
				body.Step (Time.deltaTime);
			Triggers ();

			foreach (var b in Behaviours (true).Where (b => b.started)) Call (b, "Update");
			RunCoroutines ();
			RunInvokes ();
			foreach (var b in Behaviours (true).Where (b => b.started)) Call (b, "LateUpdate");
			foreach (var b in Behaviours (true).Where (b => b.started && b.GetComponent<Camera> ())) Call (b, "OnPreCull");

			Input.current = new Touch[0];
			Input.keysDown.Clear ();
			foreach (var obj in destroyQueue.ToList ()) DestroyNow (obj);
			destroyQueue.Clear ();
			SwapLevel ();
		}

		/// <summary>Runs frames of dt until the given scaled seconds have passed.</summary>
		public static void Run (float seconds, float dt = 0.05f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += dt) Frame (dt);
		}

		static void SwapLevel ()
		{
			string name = Application.pendingLevel;
			if (name == null) return;
			Application.pendingLevel = null;
			foreach (var o in objects.Where (o => o.transform.parent == null && !o.keepOnLoad).ToList ()) DestroyNow (o);
			Application.loadedLevelName = name;
			// A name with no registered builder throws KeyNotFoundException here; Unity logs an
			// error and loads nothing.
			scenes[name] ();
		}

		static void DestroyNow (Object obj)
		{
			var go = obj as GameObject;
			if (go == null) {
				obj.destroyed = true;
				((Component)obj).gameObject.components.Remove ((Component)obj);
				return;
			}
			foreach (var child in go.transform.children.ToList ()) DestroyNow (child.gameObject);
			go.destroyed = true;
			objects.Remove (go);
		}

		internal static IEnumerable<Collider> Colliders ()
		{
			return objects.SelectMany (o => o.GetComponents<Collider> ()).Where (c => c.Live).ToList ();
		}

		/// <summary>Enter when two colliders, one of them a trigger, start to overlap; exit when they part.</summary>
		static void Triggers ()
		{
			var live = Colliders ().ToList ();
			var now = new HashSet<Tuple<Collider, Collider>> ();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++) {
					Collider a = live[i], b = live[j];
					if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && a.bounds.Overlaps (b.bounds))
						now.Add (Tuple.Create (a, b));
				}
			// Only enter and exit are sent; Unity also sends OnTriggerStay on every physics step
			// while a pair overlaps.
			foreach (var pair in now.Where (p => !touching.Contains (p))) Pair ("OnTriggerEnter", pair);
			foreach (var pair in touching.Where (p => !now.Contains (p) && p.Item1.Live && p.Item2.Live)) Pair ("OnTriggerExit", pair);
			touching.Clear ();
			touching.UnionWith (now);
		}

		static void Pair (string message, Tuple<Collider, Collider> pair)
		{
			Send (pair.Item1.gameObject, message, pair.Item2);
			Send (pair.Item2.gameObject, message, pair.Item1);
		}

		static List<MonoBehaviour> Behaviours (bool enabledOnly)
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<MonoBehaviour> ())
				.Where (b => !enabledOnly || b.enabled).ToList ();
		}

		/// <summary>Calls the message on each enabled behaviour of an active object, whatever its access.</summary>
		internal static void Send (GameObject target, string message, object arg)
		{
			if (!target.activeInHierarchy) return;
			foreach (var b in target.GetComponents<MonoBehaviour> ().Where (b => b.enabled)) Call (b, message, arg);
		}

		static void Call (MonoBehaviour b, string message, params object[] args)
		{
			if (!b.Alive) return;
			for (Type t = b.GetType (); t != typeof(MonoBehaviour); t = t.BaseType) {
				var m = t.GetMethod (message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (m == null || m.GetParameters ().Length != args.Length) continue;
				var routine = m.Invoke (b, args) as IEnumerator;
				if (routine != null) b.StartCoroutine (routine);
				return;
			}
		}

		internal static void Advance (Coroutine c)
		{
			c.lastFrame = frame;
			if (!c.routine.MoveNext ()) {
				c.done = true;
				return;
			}
			c.waitFor = c.routine.Current;
			var wait = c.waitFor as WaitForSeconds;
			if (wait != null) c.resumeAt = Time.time + wait.seconds;
		}

		/// <summary>A routine stops with its behaviour's object; it resumes after its wait.</summary>
		static void RunCoroutines ()
		{
			foreach (var c in coroutines.ToList ()) {
				if (c.done || !c.owner.Alive || !c.owner.gameObject.activeInHierarchy) {
					coroutines.Remove (c);
					continue;
				}
				if (c.lastFrame == frame) continue;
				var child = c.waitFor as Coroutine;
				if (c.waitFor is WaitForSeconds ? Time.time + 1e-4f < c.resumeAt : child != null && !child.done) continue;
				Advance (c);
				if (c.done) coroutines.Remove (c);
			}
		}

		static void RunInvokes ()
		{
			foreach (var inv in invokes.ToList ()) {
				if (!inv.owner.Alive) { invokes.Remove (inv); continue; }
				if (!inv.owner.gameObject.activeInHierarchy || Time.time + 1e-4f < inv.at) continue;
				Call (inv.owner, inv.method);
				if (inv.every > 0) inv.at += inv.every; else invokes.Remove (inv);
			}
		}
	}
}
