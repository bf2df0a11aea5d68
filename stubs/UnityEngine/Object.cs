// Stand-in for the engine (not the engine itself): objects, components, coroutines, invokes and the
// frame loop, with only what this project's scripts call and what a host needs to build a scene
// and play it. Engine.Step plays one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		// A copy of the GameObject and its components. Fields that pointed at the original or one of
		// its components point at the copy's.
		public static GameObject Instantiate(GameObject original) {
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			Dictionary<object, object> copies = new Dictionary<object, object> { { original, copy }, { original.transform, copy.transform } };
			foreach (Component c in original.components)
				if (c != original.transform)
					copies[c] = copy.Add(c.GetType());
			foreach (KeyValuePair<object, object> pair in copies)
				if (pair.Key is Component)
					for (Type t = pair.Key.GetType(); t != typeof(Object); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
							object value = f.GetValue(pair.Key);
							f.SetValue(pair.Value, value != null && copies.TryGetValue(value, out object to) ? to : value);
						}
			copy.active = original.active;
			return copy;
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	// Every GameObject created belongs to the current scene (Engine.Objects).
	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			Engine.Objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeInHierarchy => active;

		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component => (T)Add(typeof(T));

		internal Component Add(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() {
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default;
		}

		public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.Find(o => o.active && o.tag == tag);

		// Calls the method, public or not, on each component that has it (as mouse events arrive).
		public void SendMessage(string methodName) {
			foreach (Component c in components.ToArray())
				Engine.Call(c, methodName);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine(string methodName) => Engine.Resume(this, (IEnumerator)Engine.Call(this, methodName), methodName);

		public void StopCoroutine(string methodName) => Engine.timers.RemoveAll(t => t.owner == this && t.routine != null && t.method == methodName);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });

		public void CancelInvoke(string methodName) => Engine.timers.RemoveAll(t => t.owner == this && t.routine == null && t.method == methodName);
	}

	public class MeshRenderer : Component {
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public RequireComponent(Type type) {
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Engine {
		public static readonly List<GameObject> Objects = new List<GameObject>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		// A repeating invoke (method, rate) or a coroutine waiting to resume (method, routine).
		internal class Timer {
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float next, rate;
		}
		internal static readonly List<Timer> timers = new List<Timer>();

		// One frame: time moves on; each active object's behaviours get Start once, then Update; due
		// invokes are called and due coroutines resume.
		public static void Step(float seconds) {
			Time.time += seconds * Time.timeScale;
			foreach (GameObject o in Objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (o.active && c is MonoBehaviour b) {
						if (started.Add(b))
							Call(b, "Start");
						Call(b, "Update");
					}
			foreach (Timer t in timers.ToArray())
				while (timers.Contains(t) && t.next <= Time.time)
					if (t.routine == null) {
						t.next += t.rate;
						Call(t.owner, t.method);
					} else {
						timers.Remove(t);
						Resume(t.owner, t.routine, t.method);
					}
		}

		// Runs a coroutine up to its next yield.
		internal static void Resume(MonoBehaviour owner, IEnumerator routine, string method) {
			if (routine.MoveNext())
				timers.Add(new Timer { owner = owner, method = method, routine = routine, next = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0) });
		}

		internal static object Call(object target, string method) =>
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);

		internal static void Unload() {
			Objects.Clear();
			started.Clear();
			timers.Clear();
		}
	}
}
