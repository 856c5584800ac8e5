// Stand-in for the engine (UnityEngine): objects, components and the scene they live in.
// Only what the game's scripts and the example call. No drawing, no audio, no physics
// beyond trigger overlap (see Physics.cs).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		static bool IsNull(Object o)
		{
			return (object)o == null || o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return o is Object other && this == other;
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString()
		{
			return name;
		}

		/// <summary>Copies the object with its children and components; references that point
		/// inside the copied hierarchy point to the copies.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = source.CloneInto(null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			foreach (var pair in map)
				if (pair.Value is Component comp && !(comp is Transform))
					Engine.Remap(comp, map);
			Engine.AwakeTree(copy);
			return copy;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj) Engine.toDestroy.Add(obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool active = true;
		internal bool inScene;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("GameObject") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.Attach(this);
			components.Add(transform);
			inScene = !Engine.buildingPrefab;
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			if (value && Engine.running && inScene && activeInHierarchy) Engine.AwakeTree(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.Attach(this);
			components.Add(c);
			if (Engine.running && inScene && activeInHierarchy) Engine.AwakeTree(this);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (var c in components)
				if (c is T t) return t;
			return null;
		}

		public Component GetComponent(Type type)
		{
			foreach (var c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (var go in Engine.objects)
				if (go.tag == tag && go.inScene && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(go => go.tag == tag && go.inScene && go.activeInHierarchy).ToArray();
		}

		internal GameObject CloneInto(Transform parent, Dictionary<Object, Object> map)
		{
			bool wasPrefab = Engine.buildingPrefab;
			Engine.buildingPrefab = false;
			var copy = new GameObject(name) { tag = tag, layer = layer, active = active };
			Engine.buildingPrefab = wasPrefab;
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.CopyLocal(transform);
			if (parent != null) copy.transform.AttachTo(parent);
			foreach (var c in components)
			{
				if (c is Transform) continue;
				var cc = c.Clone();
				cc.Attach(copy);
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (var child in transform.children)
				child.gameObject.CloneInto(copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal void Attach(GameObject go)
		{
			gameObject = go;
		}

		internal virtual Component Clone()
		{
			return (Component)MemberwiseClone();
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awoken, started;

		internal override Component Clone()
		{
			var c = (Behaviour)base.Clone();
			c.awoken = c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }
}
