// Stand-in for the Unity engine (UnityEngine): the object, component and transform members that the
// game's scripts call, done plainly; Host runs them. Not Unity's code.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// False when null or destroyed (its scene unloaded), as in Unity.
		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		// Clones a GameObject with its components and children; the clone keeps the original's activeSelf.
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject can be cloned here: any other Object, such as a component, fails
			// this cast. Unity clones a component together with its GameObject.
			GameObject clone = ((GameObject)(Object)original).Clone (original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			if (clone.activeSelf)
				Host.Activate (clone);
			return (T)(Object)clone;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		// A new object joins the scene being shown (or built).
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			// Turning an object off only clears this flag here, whereas Unity also sends OnDisable
			// to its scripts.
			active = value;
			if (value && activeInHierarchy)
				Host.Activate (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			// Nothing is called on the new component here, unlike Unity, which runs Awake at once
			// when a script is added to an active object.
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return null;
		}

		// Active objects only.
		public static GameObject FindGameObjectWithTag (string tag)
		{
			foreach (GameObject go in Host.objects)
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}

		internal GameObject Clone (string cloneName)
		{
			GameObject clone = new GameObject (cloneName) { tag = tag, active = active };
			foreach (Component c in components) {
				if (c is Transform)
					continue;
				Component copy = c.Copy ();
				copy.gameObject = clone;
				clone.components.Add (copy);
			}
			foreach (Transform child in transform.children.ToArray ()) {
				GameObject childClone = child.gameObject.Clone (child.name);
				childClone.transform.parent = clone.transform;
				childClone.transform.localPosition = child.localPosition;
				childClone.transform.localRotation = child.localRotation;
			}
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component Copy ()
		{
			// This is a shallow copy, so references still point at the original's objects. Unity
			// instead points references within the cloned hierarchy at the clones.
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// Calls the named method after the given scaled seconds, even if this object was deactivated meanwhile.
		public void Invoke (string methodName, float time)
		{
			Host.timers.Add (new Host.Timer { target = this, method = methodName, due = Time.time + time });
		}

		public static void print (object message)
		{
			Host.Log (message == null ? "Null" : message.ToString ());
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		// Setting the parent keeps the world pose.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			// Scale takes no part here, unlike Unity, where a parent's scale also scales and moves
			// its children.
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public IEnumerator GetEnumerator ()
		{
			return children.GetEnumerator ();
		}

		// Turns about the axis in this transform's own space; the axis's length does not count.
		public void Rotate (Vector3 axis, float angle)
		{
			localRotation = localRotation * Quaternion.AngleAxis (angle, axis);
		}

		public void LookAt (Transform target)
		{
			rotation = Quaternion.LookRotation (target.position - position);
		}
	}
}
