// Stand-in for the Unity engine: the calls that only a host makes (step frames, press keys, say what
// a scene name or a prefab path holds, raise an animation event). Unity itself has no such class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<Coroutine> routines = new List<Coroutine>();
		private static readonly HashSet<Object> toDestroy = new HashSet<Object>();
		private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		private static readonly List<Collider2D[]> contacts = new List<Collider2D[]>();
		private static bool buildingPrefab;
		internal static string pendingScene;

		/// <summary>The name of the scene loaded last.</summary>
		public static string SceneName = string.Empty;
		public static bool QuitRequested;
		/// <summary>Exceptions thrown by the scripts; like Unity, the frame goes on after one.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		/// <summary>What the player would see or hear: texts set, clips played, scenes loaded, links opened.</summary>
		public static event Action<string> Trace;
		public static bool LogToConsole = true;

		internal static void Emit(string line) { if (Trace != null) Trace(line); }

		/// <summary>Empties the world, the registries and the input, for a new run.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects) MarkDestroyed(go);
			objects.Clear(); routines.Clear(); toDestroy.Clear(); scenes.Clear(); prefabs.Clear(); contacts.Clear();
			pendingScene = null; SceneName = string.Empty; QuitRequested = false; Errors.Clear(); Trace = null;
			Input.Clear(); Time.time = 0; Time.frameCount = 0;
		}

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		/// <summary>A prefab that Resources.Load(path) returns: kept out of the scene until instantiated.</summary>
		public static GameObject Prefab(string path, params Type[] components)
		{
			buildingPrefab = true;
			GameObject go;
			try { go = new GameObject(path.Substring(path.LastIndexOf('/') + 1), components); }
			finally { buildingPrefab = false; }
			prefabs[path] = go;
			return go;
		}

		/// <summary>A child object, in the scene or in a prefab as its parent is.</summary>
		public static GameObject Child(GameObject parent, string name, params Type[] components)
		{
			buildingPrefab = !parent.inScene;
			GameObject go;
			try { go = new GameObject(name, components); }
			finally { buildingPrefab = false; }
			go.transform.parent = parent.transform;
			return go;
		}

		/// <summary>Loads a scene at once, as the start of the program or a test does.</summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.keep) MarkDestroyed(go);
			objects.RemoveAll(go => go.destroyed);
			routines.RemoveAll(r => !ReferenceEquals(r.owner, null) && r.owner.destroyed);
			contacts.Clear();
			SceneName = name;
			Emit("scene: " + name);
			Action build;
			if (scenes.TryGetValue(name, out build)) build();
		}

		public static void Press(string button, float axis = 1f) { Input.Press(button, axis); }
		public static void Release(string button) { Input.Release(button); }

		/// <summary>Press on one frame, release on the next.</summary>
		public static void Tap(string button, float axis = 1f)
		{
			Press(button, axis); Step();
			Release(button); Step();
		}

		/// <summary>Steps until the condition holds; false when maxFrames ran out first.</summary>
		public static bool StepUntil(Func<bool> condition, int maxFrames = 10000)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (condition()) return true;
				Step();
				if (QuitRequested) return condition();
			}
			return condition();
		}

		/// <summary>Raises an animation event: calls the named method on the object's components.</summary>
		public static void Send(GameObject go, string message, object argument = null)
		{
			foreach (Component c in go.components.ToArray())
				Call(c, message, argument == null ? null : new object[] { argument });
		}

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++) OneFrame();
		}

		private static void OneFrame()
		{
			Time.frameCount++;
			foreach (MonoBehaviour mb in Behaviours())
				if (!mb.started && !mb.destroyed) { mb.started = true; Call(mb, "Start"); }
			foreach (MonoBehaviour mb in Behaviours())
				if (mb.started && mb.enabled && !mb.destroyed && !mb.gameObject.destroyed) Call(mb, "Update");
			foreach (Coroutine r in routines.ToArray())
			{
				if (r.done || (!ReferenceEquals(r.owner, null) && r.owner.destroyed)) { routines.Remove(r); continue; }
				if (!r.Ready()) continue;
				Run(r);
			}
			Physics.Step(contacts);
			Time.time += Time.deltaTime;
			foreach (Object o in new List<Object>(toDestroy)) MarkDestroyed(o);
			toDestroy.Clear();
			objects.RemoveAll(go => go.destroyed);
			if (pendingScene != null)
			{
				string next = pendingScene;
				pendingScene = null;
				LoadScene(next);
			}
			Input.EndFrame();
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour) found.Add((MonoBehaviour)c);
			return found;
		}

		internal static void Register(GameObject go)
		{
			if (buildingPrefab) return;
			go.inScene = true;
			objects.Add(go);
		}

		internal static void Destroy(Object o) { if (!ReferenceEquals(o, null)) toDestroy.Add(o); }

		private static void MarkDestroyed(Object o)
		{
			o.destroyed = true;
			GameObject go = o as GameObject;
			if (ReferenceEquals(go, null)) return;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray()) MarkDestroyed(child.gameObject);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine r = new Coroutine();
			r.owner = ReferenceEquals(owner.gameObject, null) ? null : owner;
			r.stack.Push(routine);
			Run(r);
			if (!r.done) routines.Add(r);
			return r;
		}

		private static void Run(Coroutine r)
		{
			try { r.Advance(); }
			catch (Exception e) { r.done = true; Report(e); }
		}

		internal static void Report(Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Errors.Add(e);
			Console.Error.WriteLine("Exception: " + e);
		}

		/// <summary>Calls a message method found by name; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Call(Component c, string message, object[] args = null)
		{
			MethodInfo m = Messages.Find(c.GetType(), message, args == null ? 0 : args.Length);
			if (m == null) return;
			try
			{
				object result = m.Invoke(c, args);
				if (result is IEnumerator && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, (IEnumerator)result);
			}
			catch (Exception e) { Report(e); }
		}

		internal static object ShallowCopy(object o)
		{
			return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, null);
		}

		/// <summary>A copy with its components, values and children; the top one is named "(Clone)".</summary>
		internal static GameObject Clone(GameObject original, Transform parent, bool top)
		{
			GameObject copy = new GameObject(top ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			List<Component> added = new List<Component>();
			foreach (Component c in original.components)
			{
				if (c is Transform) continue;
				Component cc = (Component)ShallowCopy(c);
				cc.gameObject = copy;
				cc.AfterCopy();
				if (cc is MonoBehaviour) ((MonoBehaviour)cc).started = false;
				copy.components.Add(cc);
				added.Add(cc);
			}
			foreach (Transform child in original.transform.children) Clone(child.gameObject, copy.transform, false);
			foreach (Component cc in added) Call(cc, "Awake");
			return copy;
		}
	}
}
