// Stand-in for the Unity engine (not Unity itself): objects, components and coroutines, only as far
// as the game's scripts and the host's part use them. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string ownName;
		internal bool destroyed;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed || (o is Component && ReferenceEquals(((Component)o).gameObject, null)); }

		// A destroyed object, or a component made with new and so on no object, compares equal to
		// null and is false as a bool, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && IsNull(this); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override string ToString() { return name; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object o) { Host.Destroy(o); }

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o is Component ? ((Component)o).gameObject : o as GameObject;
			if (go != null) go.keep = true;
		}

		public static Object Instantiate(Object original)
		{
			if (original is GameObject) return Host.Clone((GameObject)original, null, true);
			return (Object)Host.ShallowCopy(original);
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		internal bool keep;
		private readonly Transform ownTransform;

		public string tag = "Untagged";

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.gameObject = this;
			this.components.Add(ownTransform);
			Host.Register(this);
			foreach (Type t in components) AddComponent(t);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (inScene) Host.Call(c, "Awake");
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed) return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T && !c.destroyed) found.Add((T)(object)c);
			return found.ToArray();
		}

		/// <summary>
		/// Matches the whole name only; Unity also reads a name that holds a slash as a path
		/// through parent objects.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.objects)
				if (!go.destroyed && go.name == name) return go;
			return null;
		}

		/// <summary>
		/// Any string is accepted in this stub, and a tag no object has gives an empty array; Unity
		/// throws for a tag not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Host.objects)
				if (!go.destroyed && go.tag == tag) found.Add(go);
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		// A component made with new has no object and keeps a name of its own.
		public override string name
		{
			get { return !ReferenceEquals(gameObject, null) ? gameObject.name : base.name; }
			set { if (!ReferenceEquals(gameObject, null)) gameObject.name = value; else base.name = value; }
		}

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }

		/// <summary>Lets a copied component stop sharing its own collections with the original.</summary>
		internal virtual void AfterCopy() { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public void StopCoroutine(Coroutine routine) { routine.done = true; }
	}

	public class Transform : Component, IEnumerable
	{
		private Vector3 local;
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Vector3 position
		{
			// The world position is the parent's world position plus the local offset, so the
			// parent's rotation and scale are ignored here, unlike Unity.
			get { return ReferenceEquals(parentTransform, null) ? local : parentTransform.position + local; }
			set { local = ReferenceEquals(parentTransform, null) ? value : value - parentTransform.position; }
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (!ReferenceEquals(parentTransform, null)) parentTransform.children.Remove(this);
				parentTransform = value;
				if (!ReferenceEquals(value, null)) value.children.Add(this);
				position = world;
			}
		}

		/// <summary>
		/// Adds the angles to the stored Euler angles. Unity instead composes the turn as a
		/// quaternion, so the results differ once more than one axis turns.
		/// </summary>
		public void Rotate(Vector3 angles) { eulerAngles = eulerAngles + angles; }

		public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>The handle of a running coroutine; yielding it waits for its end.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal bool done;
		internal object waitOn;
		internal float wakeTime;

		internal bool Ready()
		{
			if (waitOn is Coroutine) return ((Coroutine)waitOn).done;
			return Time.time >= wakeTime - 1e-6f;
		}

		/// <summary>Runs until the next yield that waits; false when finished.</summary>
		internal void Advance()
		{
			waitOn = null;
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				if (!top.MoveNext()) { stack.Pop(); continue; }
				object current = top.Current;
				if (current is IEnumerator) { stack.Push((IEnumerator)current); continue; }
				if (current is Coroutine)
				{
					if (((Coroutine)current).done) continue;
					waitOn = current;
					return;
				}
				if (current is WaitForSeconds) { wakeTime = Time.time + ((WaitForSeconds)current).seconds; return; }
				if (current is WWW) ((WWW)current).WaitDone();
				wakeTime = 0;
				return;
			}
			done = true;
		}
	}

	internal static class Messages
	{
		private static readonly Dictionary<string, MethodInfo> cache = new Dictionary<string, MethodInfo>();

		/// <summary>A message method is found by name whatever its access, in the class or a base.</summary>
		internal static MethodInfo Find(Type type, string message, int argCount)
		{
			string key = type.FullName + "/" + message + "/" + argCount;
			MethodInfo found;
			if (cache.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == message && m.GetParameters().Length == argCount) { found = m; break; }
			cache[key] = found;
			return found;
		}
	}
}
