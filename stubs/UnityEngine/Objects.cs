// Stand-in for the Unity engine's object model (Object, GameObject, Component, MonoBehaviour,
// Transform), written from the scripts' calls and the engine's documented behaviour. Not the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum HideFlags { None, HideAndDontSave }

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	public class Object
	{
		internal bool destroyed;
		public string name;

		// False when null or destroyed.
		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		// An active copy of the original and its children, components with their public field values.
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = original.Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Awake();
			return copy;
		}

		public static void Destroy (Object obj)
		{
			GameObject go = obj as GameObject;
			if (!go)
				return;
			if (go.activeInHierarchy)
				go.Disabled();
			go.Kill();
			go.transform.parent = null;
		}

		public static void DestroyImmediate (Object obj) { Destroy(obj); }

		// There is one scene and it is never unloaded, so everything already stays.
		public static void DontDestroyOnLoad (Object target) { }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public string tag = "Untagged";
		public HideFlags hideFlags;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform(this);
			Host.objects.Add(this);
		}

		public GameObject (string name, params Type[] components) : this(name)
		{
			foreach (Type type in components)
				Add(type);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (was && !activeInHierarchy)
				Disabled();
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return null;
		}

		public T AddComponent<T> () where T : Component { return (T)Add(typeof(T)); }

		Component Add (Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy)
				Host.Send(c, "Awake", null);
			return c;
		}

		public void SendMessage (string methodName)
		{
			foreach (Component c in components.ToArray())
				Host.Send(c, methodName, null);
		}

		public static GameObject Find (string name)
		{
			return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag)
		{
			return Host.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Host.objects.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}

		internal GameObject Copy (Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.active = parent == null || active;
			copy.transform.Place(parent, transform);
			foreach (Component c in components)
			{
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObject = copy;
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					f.SetValue(n, f.GetValue(c));
				copy.components.Add(n);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}

		internal void Awake ()
		{
			if (!activeInHierarchy)
				return;
			foreach (Component c in components.ToArray())
				Host.Send(c, "Awake", null);
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Awake();
		}

		internal void Disabled ()
		{
			foreach (Component c in components.ToArray())
				Host.Send(c, "OnDisable", null);
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.active)
					child.gameObject.Disabled();
		}

		internal void Kill ()
		{
			destroyed = true;
			Host.objects.Remove(this);
			foreach (Component c in components)
				c.destroyed = true;
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Kill();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
		Vector3 local;
		Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		internal Transform (GameObject owner) { gameObject = owner; }

		// A new parent keeps the world position and rotation.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		internal void Place (Transform parent, Transform like)
		{
			parentTransform = parent;
			if (parent != null)
				parent.children.Add(this);
			local = like.local;
			localRotation = like.localRotation;
			localScale = like.localScale;
		}

		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.Point(local); }
			set { local = parentTransform == null ? value : parentTransform.InversePoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		// World size: the scales of this object and its parents multiplied.
		internal Vector3 size
		{
			get
			{
				Vector3 s = parentTransform == null ? new Vector3(1, 1, 1) : parentTransform.size;
				return new Vector3(Math.Abs(s.x * localScale.x), Math.Abs(s.y * localScale.y), Math.Abs(s.z * localScale.z));
			}
		}

		Vector3 Point (Vector3 p)
		{
			Vector3 q = local + localRotation * new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			return parentTransform == null ? q : parentTransform.Point(q);
		}

		Vector3 InversePoint (Vector3 p)
		{
			Vector3 q = Quaternion.Inverse(localRotation) * ((parentTransform == null ? p : parentTransform.InversePoint(p)) - local);
			return new Vector3(q.x / localScale.x, q.y / localScale.y, q.z / localScale.z);
		}

		public Transform GetChild (int index) { return children[index]; }

		// Moves along the object's own axes.
		public void Translate (Vector3 translation) { position += rotation * translation; }

		// Turns about the object's own axes, z first, then x, then y.
		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void LookAt (Transform target) { rotation = Quaternion.LookRotation(target.position - position); }

		public Vector3 InverseTransformDirection (Vector3 direction) { return Quaternion.Inverse(rotation) * direction; }
	}
}
