// Stand-in for Unity 4's player loop and its static services (UnityEngine): Time, Input, Screen,
// PlayerPrefs, Application, Debug. Engine is not Unity's: it is what the host's part calls to run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static int frame;
		static float fixedTime;

		/// <summary>Host: a fresh engine, with no scene, saved keys, input or time.</summary>
		public static void Reset() {
			scene.Clear(); destroyQueue.Clear(); coroutines.Clear(); started.Clear();
			frame = 0; fixedTime = 0;
			Time.now = 0; Time.deltaTime = 0; Time.timeScale = 1;
			Input.held.Clear(); Input.axes.Clear(); Input.mousePosition = Vector3.zero; Input.NextFrame();
			Screen.width = 1920; Screen.height = 1080;
			PlayerPrefs.DeleteAll();
			Application.Reset();
		}

		/// <summary>Host: one frame of dt seconds: Start, FixedUpdate steps, Update, coroutines, destroys, a pending load.</summary>
		public static void Frame(float dt) {
			// Frame never calls Awake, OnEnable, LateUpdate or OnGUI, which Unity calls on
			// creation or every frame.
			frame++;
			Input.NextFrame();
			Time.deltaTime = dt * Time.timeScale;
			Time.now += Time.deltaTime;
			for (bool any = true; any; ) {
				any = false;
				foreach (MonoBehaviour b in Behaviours())
					if (started.Add(b)) { any = true; Call(b, "Start", null); }
			}
			float delta = Time.deltaTime;
			for (fixedTime += delta; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime) {
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (MonoBehaviour b in Behaviours()) if (started.Contains(b)) Call(b, "FixedUpdate", null);
			}
			Time.deltaTime = delta;
			foreach (MonoBehaviour b in Behaviours()) if (started.Contains(b)) Call(b, "Update", null);
			foreach (Coroutine c in coroutines.ToArray()) {
				if (!c.owner) c.done = true;
				else if (!c.done && Ready(c)) Step(c);
			}
			coroutines.RemoveAll(c => c.done);
			foreach (Object o in destroyQueue.ToArray()) Remove(o);
			destroyQueue.Clear();
			Application.LoadPending();
		}

		/// <summary>Host: frames of dt seconds for that long; 30 a second, as Unity 4 runs on phones.</summary>
		public static void Run(float seconds, float dt = 1 / 30f) {
			for (float t = 0; t < seconds - dt / 2; t += dt) Frame(dt);
		}

		internal static IEnumerable<GameObject> Live() {
			foreach (GameObject g in scene.ToArray())
				if (!g.destroyed && g.transform.root.gameObject.inScene && g.activeInHierarchy) yield return g;
		}

		static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in Live())
				foreach (Component c in g.components)
					if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) list.Add((MonoBehaviour)c);
			return list;
		}

		/// <summary>Calls a lifecycle or message method by name, whatever its access; an IEnumerator result runs as a coroutine.</summary>
		internal static bool Call(MonoBehaviour b, string name, object value) {
			MethodInfo m = FindMethod(b.GetType(), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = null;
			if (ps.Length == 1) {
				Type t = ps[0].ParameterType;
				if (value == null) args = new object[] { t.IsValueType ? Activator.CreateInstance(t) : null };
				else args = new object[] { !t.IsInstanceOfType(value) && value is IConvertible ? Convert.ChangeType(value, t) : value };
			}
			try {
				IEnumerator routine = m.Invoke(b, args) as IEnumerator;
				if (routine != null) StartRoutine(b, routine);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return true;
		}

		static MethodInfo FindMethod(Type type, string name) {
			string key = type.FullName + "." + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
			methods[key] = found;
			return found;
		}

		internal static Type FindType(string name) {
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				Type t = a.GetType("UnityEngine." + name) ?? a.GetType(name);
				if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
			}
			throw new ArgumentException("No component type " + name);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine) {
			Coroutine c = new Coroutine { routine = routine, owner = owner };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c) {
			try {
				if (c.routine.MoveNext()) { c.current = c.routine.Current; c.since = Time.now; c.sinceFrame = frame; }
				else c.done = true;
			}
			catch (Exception e) { c.done = true; Debug.LogException(e); }
		}

		static bool Ready(Coroutine c) {
			if (c.current is Coroutine) return ((Coroutine)c.current).done;
			if (frame <= c.sinceFrame) return false;
			WaitForSeconds wait = c.current as WaitForSeconds;
			return wait == null || Time.now - c.since >= wait.seconds - 1e-5;
		}

		static void Remove(Object o) {
			GameObject g = o as GameObject;
			if (g != null) {
				foreach (Transform child in g.transform.children.ToArray()) Remove(child.gameObject);
				if (g.transform.parentT != null) g.transform.parentT.children.Remove(g.transform);
				foreach (Component c in g.components) c.destroyed = true;
				scene.Remove(g);
			}
			else if (o is Component) ((Component)o).gameObject.components.Remove((Component)o);
			o.destroyed = true;
		}

		internal static void Unload() {
			foreach (GameObject g in scene) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			scene.Clear(); coroutines.Clear(); started.Clear(); destroyQueue.Clear();
		}
	}

	public static class Time {
		internal static double now;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Input {
		/// <summary>Host: the keys (by name, and "mouse 0") held now, and the axes.</summary>
		public static readonly HashSet<string> held = new HashSet<string>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;
		static HashSet<string> last = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

		internal static void NextFrame() {
			down = new HashSet<string>(held); down.ExceptWith(last);
			up = new HashSet<string>(last); up.ExceptWith(held);
			last = new HashSet<string>(held);
		}
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyUp(string name) { return up.Contains(name); }
		public static bool GetMouseButton(int button) { return held.Contains("mouse " + button); }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
	}

	/// <summary>
	/// Fixed at 1920 by 1080 and writable here, where Unity reports the real screen size and lets
	/// scripts only read it.
	/// </summary>
	public static class Screen {
		public static int width = 1920;
		public static int height = 1080;
	}

	/// <summary>Saved keys, kept in memory.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> keys = new Dictionary<string, object>();

		static T Get<T>(string key, T fallback) { object v; return keys.TryGetValue(key, out v) && v is T ? (T)v : fallback; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { keys[key] = value; }
		public static void SetFloat(string key, float value) { keys[key] = value; }
		public static void SetString(string key, string value) { keys[key] = value; }
		public static bool HasKey(string key) { return keys.ContainsKey(key); }
		public static void DeleteKey(string key) { keys.Remove(key); }
		public static void DeleteAll() { keys.Clear(); }
		/// <summary>
		/// Save does nothing, and the keys last only until the process ends or Reset; Unity writes
		/// them to the device's storage.
		/// </summary>
		public static void Save() { }
	}

	public static class Application {
		static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
		static int pending = -1;
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }
		/// <summary>The addresses that OpenURL was asked for; nothing is opened here.</summary>
		public static readonly List<string> openedURLs = new List<string>();

		/// <summary>Host: the scene that LoadLevel(index) builds.</summary>
		public static void RegisterScene(int index, string name, Action build) { scenes[index] = new KeyValuePair<string, Action>(name, build); }

		public static void LoadLevel(int index) {
			if (scenes.ContainsKey(index)) pending = index;
			else Debug.LogError("Level '" + index + "' (-1) couldn't be loaded because it has not been added to the build settings.");
		}

		internal static void LoadPending() {
			if (pending < 0) return;
			int index = pending;
			pending = -1;
			Engine.Unload();
			loadedLevel = index;
			loadedLevelName = scenes[index].Key;
			scenes[index].Value();
		}

		internal static void Reset() { scenes.Clear(); pending = -1; loadedLevel = 0; loadedLevelName = ""; openedURLs.Clear(); }

		public static void OpenURL(string url) {
			openedURLs.Add(url);
			Debug.Log("OpenURL " + url + " (opens nothing here)");
		}
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine(message); }
		/// <summary>
		/// Prints only the type name and message, where Unity also logs the stack trace.
		/// </summary>
		public static void LogException(Exception exception) { Console.WriteLine(exception.GetType().Name + ": " + exception.Message); }
		/// <summary>
		/// Draws nothing here; Unity draws the ray in the editor's Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}
