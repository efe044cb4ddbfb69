// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Transform, Behaviour, MonoBehaviour).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string objectName = "";

		internal bool destroyed;

		internal bool destroyPending;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// Destruction takes effect at the end of the current phase of the frame, as in Unity.
		public static void Destroy(Object obj)
		{
			if (obj is null || obj.destroyed || obj.destroyPending) return;
			obj.destroyPending = true;
			Engine.pendingDestroy.Add(obj);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = GameObject.CloneTree(source, null, new Dictionary<object, object>(), true);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (original is Component c)
				return copy.GetComponent(c.GetType());
			return copy;
		}

		static bool IsNull(Object o) { return o is null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other) { return other is Object o ? this == o : IsNull(this) && other == null; }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type type;

		public RequireComponent(Type type) { this.type = type; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		internal bool prefab;

		private bool activeSelf = true;

		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, false) { }

		private GameObject(string name, bool prefab)
		{
			this.name = name;
			this.prefab = prefab;
			components.Add(new Transform { gameObject = this });
			if (!prefab) Engine.objects.Add(this);
		}

		// A template outside the scene (what Unity calls a prefab): it runs nothing until instantiated.
		public static GameObject Prefab(string name) { return new GameObject(name, true); }

		public Transform transform { get { return (Transform)components[0]; } }

		public GameObject gameObject { get { return this; } }

		public bool active { get { return activeSelf; } set { SetActive(value); } }

		public bool activeInHierarchy
		{
			get
			{
				if (!activeSelf || destroyed || prefab) return false;
				Transform p = transform.parent;
				return p is null || p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value) Engine.RunPendingAwakes();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.type) is null) AddComponent(req.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Engine.QueueAwake(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		// Host-facing: the object's own components of the type, in the order they were added.
		public Component[] GetComponents(Type type)
		{
			return components.FindAll(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			Collect(type, found);
			return found.ToArray();
		}

		void Collect(Type type, List<Component> found)
		{
			if (!activeInHierarchy && !prefab) return;
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
			foreach (Transform child in transform.children)
				child.gameObject.Collect(type, found);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that was never defined gives an empty array in this stub, unlike Unity, which
			// throws.
			return Engine.objects.FindAll(o => !o.destroyed && o.tag == tag && o.activeInHierarchy).ToArray();
		}

		internal static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map, bool root)
		{
			GameObject copy = new GameObject(root ? source.name + "(Clone)" : source.name);
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			map[source] = copy;
			Transform t = copy.transform, st = source.transform;
			map[st] = t;
			if (parent is not null) t.SetParent(parent);
			t.localPosition = st.localPosition;
			t.localRotation = st.localRotation;
			t.localScale = st.localScale;
			for (int i = 1; i < source.components.Count; i++)
			{
				Component c = source.components[i].Clone();
				c.gameObject = copy;
				copy.components.Add(c);
				map[source.components[i]] = c;
			}
			foreach (Transform child in st.children.ToArray())
				CloneTree(child.gameObject, t, map, false);
			if (root)
			{
				foreach (object o in map.Values)
					if (o is GameObject g)
						for (int i = 1; i < g.components.Count; i++)
						{
							g.components[i].Remap(map);
							Engine.QueueAwake(g.components[i]);
						}
			}
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool awoken;

		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Collider collider { get { return GetComponent<Collider>(); } }

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		internal Component Clone()
		{
			// MemberwiseClone copies every field shallowly, so an array or list field is shared
			// with the original, unlike Unity's Instantiate, which gives the copy its own
			// serialized arrays and lists.
			Component c = (Component)MemberwiseClone();
			c.awoken = c.started = c.destroyed = c.destroyPending = false;
			return c;
		}

		// Fields that point into the copied tree point at the copies, as Unity's Instantiate does.
		internal void Remap(Dictionary<object, object> map)
		{
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(this);
					// Only a field that holds an Object directly is redirected, so references
					// inside arrays or lists still point into the original tree, unlike Unity,
					// which remaps those too.
					if (v is Object && map.TryGetValue(v, out object copy)) f.SetValue(this, copy);
				}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Console.WriteLine(message); }
	}

	public enum Space
	{
		World,
		Self
	}

	public class Transform : Component
	{
		private Transform parentTransform;

		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;

		public Quaternion localRotation = Quaternion.identity;

		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		// Keeps the world position and rotation, as Unity's parent setter does.
		public void SetParent(Transform newParent)
		{
			// Only the world position and rotation are carried over; localScale is left as it was,
			// so the world scale changes under a scaled parent, unlike Unity, which also adjusts
			// the local scale to keep it.
			Vector3 p = position;
			Quaternion r = rotation;
			if (parentTransform is not null) parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent is not null) newParent.children.Add(this);
			position = p;
			rotation = r;
		}

		public Vector3 position
		{
			get { return parentTransform is null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform is null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform is null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform is null ? value : parentTransform.rotation.inverse * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		Vector3 lossyScale
		{
			get { return parentTransform is null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation * Vector3.Scale(lossyScale, point);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 local = rotation.inverse * (point - position);
			Vector3 s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : local.x / s.x, s.y == 0 ? 0 : local.y / s.y, s.z == 0 ? 0 : local.z / s.z);
		}

		public Vector3 InverseTransformDirection(Vector3 direction) { return rotation.inverse * direction; }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.Self)
				localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
			else
				rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + (relativeTo == Space.Self ? rotation * translation : translation);
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d.magnitude > 0) rotation = Quaternion.LookRotation(d);
		}
	}
}
