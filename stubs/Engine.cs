// Stand-in for the Unity player loop: the host's side, not Unity's API. The example and the tests
// register the scene builder, load scenes, run frames, queue a click or a key, and read the log and
// what the last frame drew.
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static Action<int> sceneBuilder;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> log = new List<string>();
		public static List<string> drawn = new List<string>();
		public static bool quit;

		internal static double time;
		internal static bool inFrame;
		internal static int pendingLevel = -1;
		internal static KeyCode? pressed;
		internal static bool clicked;
		internal static float clickX, clickY;
		static readonly List<(double due, MonoBehaviour owner, Action run)> timers = new List<(double, MonoBehaviour, Action)>();
		static readonly List<(double due, GameObject target)> doomed = new List<(double, GameObject)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>
		/// Drops every object and has the builder fill scene level; statics and Time.timeScale carry over.
		/// </summary>
		public static void Load (int level) {
			objects.Clear();
			timers.Clear();
			doomed.Clear();
			touching.Clear();
			drawn = new List<string>();
			pendingLevel = -1;
			Application.loadedLevel = level;
			sceneBuilder(level);
			log.Add("load scene " + level);
		}

		public static void Click (float x, float y) {
			clicked = true;
			clickX = x;
			clickY = y;
		}

		public static void Press (KeyCode key) {
			pressed = key;
		}

		public static void Run (float seconds) {
			for (int i = (int)Math.Round(seconds / 0.02f); i > 0 && !quit; i--) {
				Frame();
			}
		}

		/// <summary>
		/// One frame: Start where due, FixedUpdate and a physics step while time runs, Update, the due
		/// Invokes and coroutines, one OnGUI pass, then the destroys and the scene load it asked for.
		/// </summary>
		public static void Frame () {
			inFrame = true;
			Time.deltaTime = 0.02f * Time.timeScale;
			time += Time.deltaTime;
			var scripts = objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
			foreach (var script in scripts) {
				if (Live(script) && !script.started) {
					script.started = true;
					Call(script, "Start");
				}
			}
			if (Time.timeScale > 0) {
				Each(scripts, "FixedUpdate");
				PhysicsStep();
			}
			Each(scripts, "Update");
			var due = timers.Where(t => Due(t.due)).OrderBy(t => t.due).ToList();
			timers.RemoveAll(t => Due(t.due));
			foreach (var timer in due) {
				if (!timer.owner.gameObject.destroyed) timer.run();
			}
			drawn = new List<string>();
			Each(scripts, "OnGUI");
			pressed = null;
			clicked = false;
			foreach (var d in doomed.Where(d => Due(d.due)).ToList()) {
				doomed.Remove(d);
				Remove(d.target);
			}
			inFrame = false;
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		// Game time sums float steps, so a little slack lets a 2 s Invoke fire after exactly 100 frames.
		static bool Due (double due) {
			return due <= time + 1e-4;
		}

		static bool Live (MonoBehaviour script) {
			return script.enabled && script.gameObject.activeSelf && !script.gameObject.destroyed;
		}

		static void Each (List<MonoBehaviour> scripts, string method) {
			foreach (var script in scripts) {
				if (Live(script) && script.started) Call(script, method);
			}
		}

		/// <summary>
		/// Calls a script's method by name, private too, as Unity does; a script without it is skipped.
		/// </summary>
		internal static void Call (MonoBehaviour script, string method, params object[] args) {
			var key = (script.GetType(), method);
			if (!methods.TryGetValue(key, out var found)) {
				methods[key] = found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			found?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static void Schedule (MonoBehaviour owner, float delay, Action run) {
			timers.Add((time + delay, owner, run));
		}

		internal static void Resume (MonoBehaviour owner, System.Collections.IEnumerator routine) {
			if (routine.MoveNext()) {
				Schedule(owner, (routine.Current as WaitForSeconds)?.seconds ?? 0, () => Resume(owner, routine));
			}
		}

		internal static void Doom (GameObject target, float delay) {
			if (delay <= 0 && !inFrame) Remove(target);
			else doomed.Add((time + delay, target));
		}

		static void Remove (GameObject target) {
			objects.Remove(target);
			target.destroyed = true;
		}

		internal static List<Collider> Colliders () {
			return objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<Collider>()).ToList();
		}

		/// <summary>
		/// Moves the bodies, then sends OnTriggerEnter to both objects of each pair that starts to
		/// overlap, one of them a trigger.
		/// </summary>
		static void PhysicsStep () {
			foreach (var body in objects.SelectMany(o => o.GetComponents<Rigidbody>())) {
				body.Step();
			}
			var colliders = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger)) continue;
					if (Vector3.Distance(a.transform.position, b.transform.position) > a.radius + b.radius) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					a.gameObject.Send("OnTriggerEnter", b);
					b.gameObject.Send("OnTriggerEnter", a);
				}
			}
			touching = now;
		}
	}
}
