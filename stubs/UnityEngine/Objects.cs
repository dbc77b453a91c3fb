// Stand-in for the Unity engine: objects, components, transforms and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>A destroyed object tests false and equals null.</summary>
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }
		internal virtual bool Alive { get { return !destroyed; } }

		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && o.Alive; }
		public static bool operator == (Object a, Object b)
		{
			bool an = !a, bn = !b;
			return an || bn ? an && bn : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object ? this == (Object)o : o == null && !this; }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		/// <summary>Takes effect at the end of the frame; until then the object still works.</summary>
		public static void Destroy (Object obj) { if (obj) Host.destroyQueue.Add (obj); }

		public static void DontDestroyOnLoad (Object target)
		{
			var go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.Root ().gameObject.keepOnLoad = true;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here: a component passed as original fails this
			// cast, while Unity clones that component's object and returns the matching component.
			var copy = ((GameObject)original).Clone (null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool keepOnLoad;
		public bool activeSelf { get; private set; }
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy {
			get { return Alive && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive (bool value) { activeSelf = value; }
		/// <summary>
		/// Any string is simply compared, so an undefined tag gives false here, unlike Unity, which
		/// throws for a tag that is not defined.
		/// </summary>
		public bool CompareTag (string t) { return tag == t; }

		public T AddComponent<T> () where T : Component, new() { return (T)AddComponent (typeof(T)); }
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (GetComponent (req.type) == null) AddComponent (req.type);
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof(T)); }
		public Component GetComponent (Type type) { return components.FirstOrDefault (c => c.Alive && type.IsInstanceOfType (c)); }
		public Component GetComponent (string type) { return components.FirstOrDefault (c => c.Alive && c.GetType ().Name == type); }
		public T[] GetComponents<T> () where T : Component { return components.Where (c => c.Alive).OfType<T> ().ToArray (); }

		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		/// <summary>The first active object with this name, or null.</summary>
		public static GameObject Find (string name)
		{
			// Only whole names are matched, whereas Unity also accepts a hierarchy path with
			// slashes.
			return Host.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		internal GameObject Clone (Transform parent)
		{
			var copy = new GameObject (name + "(Clone)") { tag = tag };
			copy.SetActive (activeSelf);
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (var c in components.Where (c => c.Alive && !(c is Transform)))
				copy.components.Add (c.CloneFor (copy));
			foreach (var child in transform.children.ToList ())
				child.gameObject.Clone (copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal override bool Alive { get { return !destroyed && gameObject.Alive; } }
		/// <summary>
		/// Only the getter is overridden, so setting name on a component stores a value that this
		/// getter never reads; in Unity it renames the GameObject.
		/// </summary>
		public override string name { get { return gameObject.name; } }

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public T[] GetComponents<T> () where T : Component { return gameObject.GetComponents<T> (); }

		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }

		internal virtual Component CloneFor (GameObject owner)
		{
			var c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public enum Space { World }

	public sealed class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		Quaternion local = Quaternion.identity;

		public Quaternion localRotation { get { return local; } set { local = value.Normalized (); } }

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		internal Transform Root () { return parentTransform == null ? this : parentTransform.Root (); }

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.rotation * localPosition + parentTransform.position; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? local : parentTransform.rotation * local; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value.Normalized (); }
		}

		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation (value); }
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate (Vector3 v) { position = position + rotation * v; }
		public void Rotate (Vector3 eulers, Space space) { rotation = Quaternion.Euler (eulers) * rotation; }
		public void LookAt (Transform target) { forward = target.position - position; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	public sealed class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal object waitFor;
		internal float resumeAt;
		internal int lastFrame;
		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Runs the routine up to its first yield now; the engine resumes it in later frames.</summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			var c = new Coroutine { routine = routine, owner = this };
			Host.Advance (c);
			if (!c.done) Host.coroutines.Add (c);
			return c;
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Host.invokes.Add (new Host.Invoke { owner = this, method = methodName, at = Time.time + time, every = repeatRate });
		}

		public static void print (object message) { Debug.Log (message); }

		internal override Component CloneFor (GameObject owner)
		{
			var c = (MonoBehaviour)base.CloneFor (owner);
			c.awoken = c.started = false;
			return c;
		}
	}
}
