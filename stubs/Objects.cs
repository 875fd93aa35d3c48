// Stand-in for UnityEngine's objects and scripts: GameObject, its components, and the script base
// class that the player loop in Engine.cs calls.
using System.Collections;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Removes the object after t seconds of game time.
		/// </summary>
		public static void Destroy (Object obj, float t = 0) {
			Engine.Doom((GameObject)obj, t);
		}

		public static implicit operator bool (Object obj) {
			return obj is not null;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal bool destroyed;
		readonly List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour script) Engine.Call(script, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T> () where T : Component {
			return components.OfType<T>().ToArray();
		}

		/// <summary>
		/// The active objects of the loaded scene that carry the tag.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
		}

		public void SendMessage (string methodName) {
			Send(methodName);
		}

		internal void Send (string methodName, params object[] args) {
			foreach (var script in GetComponents<MonoBehaviour>()) {
				Engine.Call(script, methodName, args);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.Schedule(this, time, () => Engine.Call(this, methodName));
		}

		/// <summary>
		/// Runs the routine to its first yield now; a WaitForSeconds resumes it after that much game time.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume(this, routine);
		}

		public static void print (object message) {
			Engine.log.Add(message.ToString());
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class HideInInspector : Attribute {
	}
}
