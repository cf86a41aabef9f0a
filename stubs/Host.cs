// Stand-in for the host part of Unity 4 (namespace UnityEngine), not Unity's code: the scene, the
// frame loop that sends the scripts their messages, coroutines, and what a start or a test needs to
// drive it: screen size, levels built in code, frames, taps, axes, and what a frame drew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double wake;
			public int frame;
		}

		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static List<Routine> routines = new List<Routine>();
		static List<(double, Object)> doomed = new List<(double, Object)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static double clock;
		static int frame;
		static bool tapTaken;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static Vector2? tap;
		internal static float horizontal, vertical;
		internal static string next;

		public static readonly List<(string kind, string what, Rect rect)> drawn = new List<(string, string, Rect)>();
		public static readonly List<string> urls = new List<string>();
		public static bool quit;
		public static string level;

		public static IEnumerable<GameObject> objects { get { return scene; } }

		public static void Register (string name, Action build) { levels[name] = build; }

		// A fresh start: the screen size, time scale 1, volume 1, no input or records, then the level.
		public static void Begin (int width, int height, string name) {
			Screen.width = width;
			Screen.height = height;
			Time.timeScale = AudioListener.volume = 1;
			horizontal = vertical = 0;
			tap = null;
			quit = false;
			urls.Clear();
			drawn.Clear();
			Load(name);
		}

		// An object outside the scene, for Instantiate to copy in.
		public static GameObject Prefab (string name) {
			GameObject prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		public static GameObject Find (string name) { return scene.Find(o => o.name == name); }

		public static IEnumerable<Component> Components (GameObject o) { return o.components; }

		// A tap at GUI pixel (x, y), origin top left, seen in the next frame.
		public static void Tap (float x, float y) { tap = new Vector2(x, y); }

		public static void SetAxes (float h, float v) { horizontal = h; vertical = v; }

		public static void Frame (float seconds) {
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			foreach (MonoBehaviour s in Scripts())
				if (!s.started && s.enabled && s.gameObject.active) {
					s.started = true;
					Send(s, "Start", null);
					Send(s, "Main", null);
				}
			Simulate();
			// Unlike Unity, no FixedUpdate is ever sent; bodies and agents move in Simulate by the
			// frame's own time.
			Each("Update");
			foreach (Routine r in routines.ToArray())
				if (!r.owner.alive || !r.owner.gameObject.active) routines.Remove(r);
				else if (r.frame < frame && clock >= r.wake - 1e-6) {
					routines.Remove(r);
					Advance(r);
				}
			Each("LateUpdate");
			drawn.Clear();
			tapTaken = false;
			Each("OnGUI");
			tap = null;
			foreach ((double, Object) d in doomed.ToArray())
				if (clock >= d.Item1 - 1e-6) {
					doomed.Remove(d);
					Kill(d.Item2);
				}
			if (next != null) Load(next);
		}

		static void Load (string name) {
			// Objects are dropped with no OnDisable or OnDestroy sent, unlike Unity, which sends
			// both when a scene unloads.
			foreach (GameObject o in scene) o.destroyed = true;
			scene.Clear();
			routines.Clear();
			doomed.Clear();
			touching.Clear();
			next = null;
			level = name;
			levels[name]();
		}

		static void Simulate () {
			float dt = Time.deltaTime;
			foreach (GameObject o in scene.ToArray())
				if (o.active)
					foreach (Component c in o.components.ToArray()) {
						if (c is Rigidbody body) body.position = body.position + body.velocity * dt;
						if (c is NavMeshAgent agent && agent.enabled) agent.Step(dt);
						if (c is ParticleEmitter emitter) emitter.Step(dt);
						if (c is CharacterController controller) {
							controller.velocity = dt > 0 ? controller.moved * (1 / dt) : Vector3.zero;
							controller.moved = Vector3.zero;
						}
					}
			HashSet<(Collider, Collider)> now = Physics.Touching();
			foreach ((Collider, Collider) pair in now)
				if (!touching.Contains(pair)) Touch(pair, "OnTriggerEnter");
			foreach ((Collider, Collider) pair in touching)
				if (!now.Contains(pair) && Present(pair.Item1) && Present(pair.Item2)) Touch(pair, "OnTriggerExit");
			touching = now;
		}

		static bool Present (Collider c) { return c.alive && c.gameObject.active; }

		// Sent to the scripts of both objects, enabled or not.
		static void Touch ((Collider, Collider) pair, string message) {
			foreach (MonoBehaviour s in pair.Item1.gameObject.components.OfType<MonoBehaviour>().ToArray()) Send(s, message, pair.Item2);
			foreach (MonoBehaviour s in pair.Item2.gameObject.components.OfType<MonoBehaviour>().ToArray()) Send(s, message, pair.Item1);
		}

		internal static List<Collider> Colliders () {
			return scene.Where(o => o.active).SelectMany(o => o.components.OfType<Collider>()).ToList();
		}

		static List<MonoBehaviour> Scripts () {
			return scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Each (string message) {
			foreach (MonoBehaviour s in Scripts())
				if (s.started && s.enabled && s.gameObject.active && s.alive) Send(s, message, null);
		}

		// Found by name, private too; one that returns IEnumerator is started as a coroutine.
		static void Send (MonoBehaviour script, string message, object argument) {
			MethodInfo method;
			if (!methods.TryGetValue((script.GetType(), message), out method))
				methods[(script.GetType(), message)] = method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try {
				object result = method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
				if (result is IEnumerator steps) Run(script, steps);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(script.GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}

		internal static void Run (MonoBehaviour owner, IEnumerator steps) {
			Advance(new Routine { owner = owner, steps = steps });
		}

		// Runs the routine to its next yield: null waits a frame, WaitForSeconds that much scaled time.
		static void Advance (Routine r) {
			try {
				if (!r.steps.MoveNext()) return;
			} catch (Exception e) {
				Console.Error.WriteLine(r.owner.GetType().Name + ": " + e.Message);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.wake = clock + (wait != null ? wait.seconds : 0);
			r.frame = frame;
			routines.Add(r);
		}

		internal static void Destroy (Object obj, float seconds) { doomed.Add((clock + seconds, obj)); }

		static void Kill (Object obj) {
			obj.destroyed = true;
			if (obj is GameObject o) scene.Remove(o);
			else if (obj is Component c) c.gameObject.components.Remove(c);
		}

		internal static void Draw (string kind, object what, Rect rect) {
			Object texture = what as Object;
			drawn.Add((kind, texture != null ? texture.name : what as string ?? "(none)", rect));
		}

		internal static bool TakeTap (Rect rect) {
			if (tapTaken || !tap.HasValue || !rect.Contains(tap.Value)) return false;
			return tapTaken = true;
		}
	}
}
