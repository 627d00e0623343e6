// A plain stand-in for the Unity engine, which is not rebuilt here: the members that src/ calls, a level and
// its frame loop. It draws nothing, plays nothing and has no physics: contacts come through SendMessage.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		static public Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		static public Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		static public Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 way = target - current;
			float length = (float) System.Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
			if (length <= maxDistanceDelta) return target;
			float part = maxDistanceDelta / length;
			return new Vector3(current.x + way.x * part, current.y + way.y * part, current.z + way.z * part);
		}
		public override string ToString() { return $"({x:0.#}, {y:0.#}, {z:0.#})"; }
	}

	// Only carried from one transform to another, as Euler angles.
	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public class Object {
		internal bool destroyed;
		string object_name;
		virtual public string name { get { return object_name; } set { object_name = value; } }
		// Copies a GameObject, its components and children into the level; a field that points at a
		// part of the original points at that part of the copy.
		static public Object Instantiate(Object original) {
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = Copy((GameObject) original, null, copies);
			foreach (Object part in copies.Values)
				foreach (FieldInfo field in part.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (field.GetValue(part) is Object value && copies.ContainsKey(value)) field.SetValue(part, copies[value]);
			return copy;
		}
		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies) {
			GameObject copy = (GameObject) original.MemberwiseClone();
			copies[original] = copy;
			copy.components = original.components.Select(component => {
				Component part = (Component) component.MemberwiseClone();
				part.gameObject = copy;
				part.started = false;
				return (Component) (copies[component] = part);
			}).ToList();
			copy.transform = (Transform) copies[original.transform];
			copy.transform.children = new List<Transform>();
			copy.transform.parent_transform = parent;
			parent?.children.Add(copy.transform);
			Application.level.Add(copy);
			foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform, copies);
			return copy;
		}
		// Removes the object at the end of the frame.
		static public void Destroy(Object obj) { Application.destroying.Add(obj); }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();
		// Made while a level is built, the object is in that level; made elsewhere, it is an asset.
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			if (Application.building) Application.level.Add(this);
		}
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public Component GetComponent(System.Type type) { return components.Find(type.IsInstanceOfType); }
		public void SendMessage(string methodName, object value) {
			foreach (Component component in components.ToArray()) Application.Send(component, methodName, value);
		}
		static public GameObject Find(string name) { return Application.level.Find(o => o.name == name && o.activeInHierarchy); }
	}

	public class Component : Object {
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		override public string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Component GetComponent(System.Type type) { return gameObject.GetComponent(type); }
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine(IEnumerator routine) { Application.Step(new Application.Routine { owner = this, steps = routine }); }
	}

	// Moves children with their parent by translation only; rotation and scale are its own.
	public class Transform : Component {
		internal Vector3 localPosition;
		internal Transform parent_transform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
		public Quaternion rotation {
			get { return new Quaternion { eulerAngles = eulerAngles }; }
			set { eulerAngles = value.eulerAngles; }
		}
		// Set once on a new object: its position so far becomes its offset from the parent.
		public Transform parent {
			get { return parent_transform; }
			set { (parent_transform = value).children.Add(this); }
		}
		// Turns forward (+z) about y toward the target; a null target leaves it as it is.
		public void LookAt(Transform target) {
			if (target == null) return;
			Vector3 way = target.position - position;
			eulerAngles = new Vector3(0, (float) ((System.Math.Atan2(way.x, way.z) * 180 / System.Math.PI + 360) % 360), 0);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class Collider : Component {
	}

	public class Collision {
	}

	public class AudioClip : Object {
	}

	// Plays nothing: keeps the clip it was last asked to play.
	public class AudioSource : Component {
		public float volume = 1;
		public AudioClip played;
		public void PlayOneShot(AudioClip clip) { played = clip; }
	}

	static public class Random {
		// Draws Range's values; a test may hand it a draw of its own.
		static public System.Func<int, int, int> draw = new System.Random().Next;
		static public int Range(int min, int max) { return draw(min, max); }
	}

	static public class Time {
		static public float deltaTime;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	static public class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int>();
		static public int GetInt(string key) { return values.GetValueOrDefault(key); }
		static public void SetInt(string key, int value) { values[key] = value; }
	}

	static public class Application {
		static public int loadedLevel;
		// Makes a level's objects; the example or a test hands it in, and LoadLevel calls it.
		static public System.Action<int> levelBuilder;
		internal static bool building;
		internal static List<GameObject> level = new List<GameObject>();
		internal static List<Object> destroying = new List<Object>();
		static List<Routine> routines = new List<Routine>();
		static double now;

		internal class Routine {
			internal MonoBehaviour owner;
			internal IEnumerator steps;
			internal double at;
		}

		// Ends everything of the loaded level, its coroutines too, and builds the level again.
		static public void LoadLevel(int index) {
			foreach (GameObject o in level) o.destroyed = true;
			level.Clear();
			routines.Clear();
			destroying.Clear();
			loadedLevel = index;
			building = true;
			try { levelBuilder(index); } finally { building = false; }
		}

		// One frame: Start for what has not started, Update, the coroutines whose wait has passed,
		// then the objects destroyed in it go.
		static public void Frame(float deltaTime) {
			now += deltaTime;
			Time.deltaTime = deltaTime;
			foreach (Component script in Scripts()) if (!script.started) {
				script.started = true;
				Send(script, "Start", null);
			}
			foreach (Component script in Scripts()) if (script.started) Send(script, "Update", null);
			foreach (Routine routine in routines.ToArray()) if (routine.at <= now + 1e-6) Step(routine);
			foreach (GameObject o in destroying.OfType<GameObject>().ToArray()) Remove(o);
			destroying.Clear();
		}

		static List<MonoBehaviour> Scripts() { return level.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList(); }

		static void Remove(GameObject o) {
			o.destroyed = true;
			level.Remove(o);
			foreach (Transform child in o.transform.children) Remove(child.gameObject);
		}

		// Calls a script's message by name, as the engine does; what it throws is written out.
		internal static void Send(Component target, string methodName, object value) {
			MethodInfo method = target.GetType().GetMethod(methodName);
			if (method == null || target.gameObject.destroyed) return;
			try {
				object result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { value });
				if (result is IEnumerator routine) ((MonoBehaviour) target).StartCoroutine(routine);
			} catch (TargetInvocationException e) {
				System.Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static void Step(Routine routine) {
			routines.Remove(routine);
			if (routine.owner.gameObject.destroyed) return;
			try {
				if (!routine.steps.MoveNext()) return;
			} catch (System.Exception e) {
				System.Console.Error.WriteLine(e);
				return;
			}
			routine.at = now + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
			routines.Add(routine);
		}
	}
}
