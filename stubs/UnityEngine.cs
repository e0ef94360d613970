// Stand-in for the Unity engine: only the members that src/ and the host side (example, tests) call.
// Nothing is rendered and no physics runs; the host delivers messages with SendMessage, and Engine
// (Engine.cs) plays the engine's loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }
		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }
		public override string ToString () { return name; }

		public static void Destroy (Object obj, float t = 0f) { Engine.Destroy(obj, t); }
		public static T FindObjectOfType<T> () { return FindObjectsOfType<T>().FirstOrDefault(); }
		public static T[] FindObjectsOfType<T> () { return Engine.ActiveObjects().SelectMany(g => g.components.OfType<T>()).ToArray(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		/// <summary>
		/// Any string is accepted; Unity throws when a tag that is not defined is assigned.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject (string name = "New Game Object") {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only sets the flag; unlike Unity, no OnEnable or OnDisable runs here.
		/// </summary>
		public void SetActive (bool value) { active = value; }

		/// <summary>
		/// Unlike Unity, which runs Awake during AddComponent on an active object, this stub calls
		/// nothing here.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }
		public T GetComponentInParent<T> () { return transform.GetComponentInParent<T>(); }
		public T GetComponentInChildren<T> () { return transform.GetComponentInChildren<T>(); }
		public bool CompareTag (string t) { return tag == t; }

		/// <summary>Calls the method on every MonoBehaviour here, enabled or not, with value when it takes one.</summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
				Engine.Call(b, methodName, value);
		}

		public static GameObject Find (string name) { return Engine.ActiveObjects().FirstOrDefault(g => g.name == name); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.ActiveObjects().Where(g => g.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool CompareTag (string t) { return gameObject.CompareTag(t); }
		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }

		public T GetComponentInParent<T> () {
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		/// <summary>
		/// Inactive children are searched too; Unity's default skips components on inactive
		/// objects.
		/// </summary>
		public T GetComponentInChildren<T> () {
			T c = GetComponent<T>();
			for (int i = 0; c == null && i < transform.children.Count; i++)
				c = transform.children[i].GetComponentInChildren<T>();
			return c;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field, so setting it runs no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
		internal bool awoken, started;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}
		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}
		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }

		/// <summary>Keeps the world position and rotation, as Unity does.</summary>
		public Transform parent { get { return parentTransform; } set { SetParent(value); } }
		public void SetParent (Transform p) {
			Vector3 pos = position;
			Quaternion rot = rotation;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this);
			position = pos;
			rotation = rot;
		}
		public Transform GetChild (int index) { return children[index]; }

		public void LookAt (Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
		public void Rotate (float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void Translate (Vector3 v) { position = position + rotation * v; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Distance (Vector3 a, Vector3 b) { return N.Vector3.Distance(a, b); }

		public static implicit operator N.Vector3 (Vector3 v) { return new N.Vector3(v.x, v.y, v.z); }
		public static implicit operator Vector3 (N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
		public override string ToString () { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion
	{
		const float Deg = MathF.PI / 180f;
		public float x, y, z, w;
		Quaternion (N.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
		N.Quaternion Value { get { return new N.Quaternion(x, y, z, w); } }
		internal static readonly Quaternion identity = new Quaternion(N.Quaternion.Identity);

		/// <summary>Degrees; z turns first, then x, then y, as in Unity.</summary>
		public static Quaternion Euler (float x, float y, float z) { return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Deg, x * Deg, z * Deg)); }

		/// <summary>Degrees in [0, 360), read back in the order Euler takes them.</summary>
		public Vector3 eulerAngles { get {
			Vector3 f = this * Vector3.forward, r = this * new Vector3(1, 0, 0), u = this * new Vector3(0, 1, 0);
			return new Vector3(Angle(MathF.Asin(-f.y)), Angle(MathF.Atan2(f.x, f.z)), Angle(MathF.Atan2(r.y, u.y)));
		} }
		static float Angle (float radians) { return (radians / Deg + 360) % 360; }

		public static Quaternion LookRotation (Vector3 forward) { return LookRotation(forward, new Vector3(0, 1, 0)); }
		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards) {
			if (((N.Vector3)forward).LengthSquared() == 0) return identity;
			N.Vector3 f = N.Vector3.Normalize(forward);
			N.Vector3 r = N.Vector3.Normalize(N.Vector3.Cross(upwards, f));
			N.Vector3 u = N.Vector3.Cross(f, r);
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
		}
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) { return new Quaternion(N.Quaternion.Slerp(a.Value, b.Value, Math.Clamp(t, 0f, 1f))); }
		internal static Quaternion Inverse (Quaternion q) { return new Quaternion(N.Quaternion.Inverse(q.Value)); }

		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion(a.Value * b.Value); }
		public static Vector3 operator * (Quaternion q, Vector3 v) { return N.Vector3.Transform(v, q.Value); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>Plays nothing; the last state played stays readable.</summary>
	public class Animator : Behaviour
	{
		public string state { get; private set; }
		public void Play (string stateName) { state = stateName; }
	}

	public enum ForceMode { Impulse }

	/// <summary>Nothing is simulated: an impulse (mass 1) only adds to velocity.</summary>
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
		/// <summary>
		/// Applies even while isKinematic is set; in Unity, forces do not move a kinematic body.
		/// </summary>
		public void AddForce (Vector3 force, ForceMode mode) { velocity = velocity + force; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class CharacterController : Collider
	{
		public bool isGrounded;
	}

	public class Camera : Behaviour { }

	/// <summary>Made by the host side from the collider that was hit.</summary>
	public class Collision
	{
		public Collision (Collider collider) { this.collider = collider; }
		public Collider collider { get; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct Ray { }
	public struct RaycastHit { }
}

namespace UnityEngine.AI
{
	/// <summary>There is no navmesh: while enabled it moves straight toward destination at speed.</summary>
	public class NavMeshAgent : Behaviour
	{
		Vector3? target;
		public float speed = 3.5f;
		public Vector3 destination { get { return target ?? transform.position; } set { target = value; } }

		void Update () {
			float left = Vector3.Distance(transform.position, destination), step = speed * Time.deltaTime;
			transform.position = left <= step ? destination : transform.position + (destination - transform.position) * (step / left);
		}
	}
}

namespace UnityEngine.SceneManagement { }
namespace UnityEngine.UI { }
