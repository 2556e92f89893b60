// Stand-in for the Unity engine: the components and assets the scripts touch, and simple 2D contacts
// between boxes. Nothing is drawn or heard; what would be is recorded.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A blank placeholder for a loaded asset, named by its path.</summary>
	public class Sprite : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object
	{
		/// <summary>
		/// Every clip lasts half a second in this stub, so a sound stops counting as playing half a
		/// second after it starts; in Unity a clip's length comes from its asset.
		/// </summary>
		public float length = 0.5f;
	}

	/// <summary>A store of its parameters; a clip's events are raised by the host (Host.Send).</summary>
	public class Animator : Behaviour
	{
		private Dictionary<string, object> parameters = new Dictionary<string, object>();
		public string playing = string.Empty;

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && (bool)v; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) ? (float)v : 0f; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public int GetInteger(string name) { object v; return parameters.TryGetValue(name, out v) ? (int)v : 0; }

		public void Play(string stateName)
		{
			playing = stateName;
			Host.Emit("animation: " + stateName);
		}

		internal override void AfterCopy() { parameters = new Dictionary<string, object>(parameters); }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		private bool playing;
		private float endTime;

		public bool isPlaying { get { return playing && (loop || Time.time < endTime); } }

		public void Play()
		{
			Begin(clip);
		}

		public void PlayOneShot(AudioClip oneShot) { Begin(oneShot); }

		public void Stop() { playing = false; }

		private void Begin(AudioClip c)
		{
			if (c == null) return;
			playing = true;
			endTime = Time.time + c.length;
			Host.Emit("audio: " + c.name);
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
	}

	public enum RigidbodyType2D { Dynamic, Kinematic, Static }

	public class Rigidbody2D : Component
	{
		public RigidbodyType2D bodyType = RigidbodyType2D.Dynamic;
		/// <summary>
		/// This flag is kept apart from bodyType in this stub, whereas in Unity setting isKinematic
		/// also changes bodyType.
		/// </summary>
		public bool isKinematic;

		public Vector2 position { get { return transform.position; } set { transform.position = new Vector3(value.x, value.y, transform.position.z); } }

		/// <summary>
		/// Moves the body at once in this stub; in Unity the body reaches the position during the
		/// next physics step.
		/// </summary>
		public void MovePosition(Vector2 target) { position = target; }
	}

	/// <summary>Every collider is a box of size around its object's position plus offset.</summary>
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;
		public Vector2 size = new Vector2(1, 1);

		internal bool Touches(Collider2D other)
		{
			Vector2 a = (Vector2)transform.position + offset, b = (Vector2)other.transform.position + other.offset;
			return Mathf.Abs(a.x - b.x) * 2 <= size.x + other.size.x && Mathf.Abs(a.y - b.y) * 2 <= size.y + other.size.y;
		}
	}

	public class BoxCollider2D : Collider2D { }
	/// <summary>
	/// In this stub a polygon collider is the same box as any other collider, not the shape of its
	/// points as in Unity.
	/// </summary>
	public class PolygonCollider2D : Collider2D { }

	public class Collision2D
	{
		public GameObject gameObject;
	}

	internal static class Physics
	{
		/// <summary>
		/// Sends OnCollisionEnter2D/Exit2D, or OnTriggerEnter2D/Exit2D where either side is a
		/// trigger, to both objects when two boxes start or stop touching; one of them needs a
		/// Rigidbody2D.
		/// </summary>
		internal static void Step(List<Collider2D[]> contacts)
		{
			List<Collider2D> all = new List<Collider2D>();
			foreach (GameObject go in Host.objects.ToArray())
				if (!go.destroyed)
					foreach (Collider2D c in go.GetComponents<Collider2D>())
						if (c.enabled) all.Add(c);
			List<Collider2D[]> now = new List<Collider2D[]>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider2D a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null)) continue;
					if (a.Touches(b)) now.Add(new Collider2D[] { a, b });
				}
			List<Collider2D[]> before = new List<Collider2D[]>(contacts);
			contacts.Clear();
			contacts.AddRange(now);
			foreach (Collider2D[] pair in before)
				if (!Holds(now, pair)) Touch(pair[0], pair[1], "Exit");
			foreach (Collider2D[] pair in now)
				if (!Holds(before, pair)) Touch(pair[0], pair[1], "Enter");
		}

		private static bool Holds(List<Collider2D[]> pairs, Collider2D[] pair)
		{
			foreach (Collider2D[] p in pairs)
				if (ReferenceEquals(p[0], pair[0]) && ReferenceEquals(p[1], pair[1])) return true;
			return false;
		}

		private static void Touch(Collider2D a, Collider2D b, string phase)
		{
			bool trigger = a.isTrigger || b.isTrigger;
			Send(a, b, trigger, phase);
			Send(b, a, trigger, phase);
		}

		private static void Send(Collider2D self, Collider2D other, bool trigger, string phase)
		{
			if (self.destroyed || other.destroyed) return;
			object arg = trigger ? (object)other : new Collision2D { gameObject = other.gameObject };
			foreach (Component c in self.gameObject.components.ToArray())
				Host.Call(c, (trigger ? "OnTrigger" : "OnCollision") + phase + "2D", new object[] { arg });
		}
	}
}
