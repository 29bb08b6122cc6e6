// Stand-in for the Unity engine's scene objects and components: no renderer, no physics solver and
// no sound; the host (EngineHost) runs their messages frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		/// <summary>Removes a GameObject from the scene after t seconds of game time.</summary>
		public static void Destroy(Object obj, float t = 0)
		{
			// Only GameObjects are scheduled for removal; a component passed in is left in place,
			// unlike Unity, which destroys that component.
			GameObject go = obj as GameObject;
			if (go != null)
				EngineHost.At(null, Time.time + t, delegate { EngineHost.Remove(go); });
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			EngineHost.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components) {
				T found = component as T;
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// A tag that is not defined just finds nothing and gives null here, unlike Unity, which
		/// throws.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in EngineHost.objects)
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		/// <summary>
		/// Read-only here, unlike Unity, where a component's tag can also be set.
		/// </summary>
		public string tag { get { return gameObject.tag; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		/// <summary>Itself, then its children depth first.</summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			// Components on inactive children are collected too, unlike Unity's
			// GetComponentsInChildren, which skips inactive objects unless asked to include them.
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found) where T : Component
		{
			foreach (Component component in t.gameObject.components)
				if (component is T)
					found.Add((T)component);
			foreach (Transform child in t.children)
				Collect(child, found);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			MethodInfo method = Method(methodName);
			if (method != null)
				EngineHost.At(this, Time.time + time, delegate { method.Invoke(this, null); });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			MethodInfo method = Method(methodName);
			if (method == null)
				return;
			float due = Time.time + time;
			Action call = null;
			call = delegate {
				method.Invoke(this, null);
				due += repeatRate;
				EngineHost.At(this, due, call);
			};
			EngineHost.At(this, due, call);
		}

		readonly List<KeyValuePair<string, IEnumerator>> routines = new List<KeyValuePair<string, IEnumerator>>();

		/// <summary>Runs the named IEnumerator method to its first yield.</summary>
		public void StartCoroutine(string methodName)
		{
			MethodInfo method = Method(methodName);
			if (method == null)
				return;
			IEnumerator routine = (IEnumerator)method.Invoke(this, null);
			routines.Add(new KeyValuePair<string, IEnumerator>(methodName, routine));
			Step(routine);
		}

		/// <summary>Stops the coroutines that StartCoroutine started by this name.</summary>
		public void StopCoroutine(string methodName) { routines.RemoveAll(r => r.Key == methodName); }

		void Step(IEnumerator routine)
		{
			if (!routines.Exists(r => r.Value == routine) || !routine.MoveNext()) {
				routines.RemoveAll(r => r.Value == routine);
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			EngineHost.At(this, Time.time + (wait != null ? wait.seconds : 0), delegate { Step(routine); });
		}

		MethodInfo Method(string methodName)
		{
			MethodInfo method = EngineHost.Message(GetType(), methodName);
			if (method == null)
				Debug.Log("Error: Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
			return method;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>World values don't follow the parent: local and world values are the same.</summary>
	public class Transform : Component
	{
		Quaternion turn = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position;
		public Vector3 localScale = Vector3.one;

		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Quaternion rotation
		{
			get { return turn; }
			set { turn = Quaternion.From(System.Numerics.Quaternion.Normalize(value.ToNumerics())); }
		}
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 eulerAngles { get { return turn.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }

		public Transform parent
		{
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public void Translate(float x, float y, float z) { position += turn * new Vector3(x, y, z); }
		public void Rotate(Vector3 eulers) { rotation = turn * Quaternion.Euler(eulers); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		public void LookAt(Transform target)
		{
			Vector3 direction = target.position - position;
			if (direction.magnitude > 0)
				rotation = Quaternion.LookRotation(direction);
		}
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;
	}
	public class BoxCollider : Collider { }
	public class CapsuleCollider : Collider { }

	public class Collision
	{
		public Collider collider;
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
	}

	public class AudioClip : Object { }
	public class Sprite : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void PlayOneShot(AudioClip clip) { Debug.Log("sound: " + (clip ? clip.name : "none")); }
		public void Play() { Debug.Log("music: " + (clip ? clip.name : "none")); }
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Camera : Behaviour
	{
		/// <summary>The enabled Camera on an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get {
				foreach (GameObject go in EngineHost.objects) {
					Camera camera = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && go.activeInHierarchy && camera != null && camera.enabled)
						return camera;
				}
				return null;
			}
		}

		/// <summary>
		/// Gives a default Ray whatever the point, unlike Unity, which casts from the camera
		/// through that screen point.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }
	}
}
