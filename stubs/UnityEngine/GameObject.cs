// Stand-in for the Unity engine: GameObject, a node of the object tree holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A node of the scene tree; holds a Transform and other components.</summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		internal bool isAsset;
		bool active = true;
		Transform ownTransform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, new Type[0])
		{
		}

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			ownTransform = new Transform();
			Attach(ownTransform);
			EnginePlayer.Register(this);
			foreach (Type t in components)
				AddComponent(t);
		}

		/// <summary>The object's Transform (a RectTransform for UI objects).</summary>
		public Transform transform
		{
			get { return ownTransform; }
		}

		/// <summary>This object.</summary>
		public GameObject gameObject
		{
			get { return this; }
		}

		/// <summary>Layer index.</summary>
		public int layer { get; set; }

		/// <summary>Tag, "Untagged" by default.</summary>
		public string tag { get; set; } = "Untagged";

		/// <summary>Own active flag.</summary>
		public bool activeSelf
		{
			get { return active; }
		}

		/// <summary>Active here and in all parents.</summary>
		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !active || isAsset)
					return false;
				Transform p = ownTransform.parent;
				return ReferenceEquals(p, null) || p.gameObject.activeInHierarchy;
			}
		}

		/// <summary>Activates or deactivates the object, calling OnEnable/OnDisable (and Awake on first activation).</summary>
		public void SetActive(bool value)
		{
			if (destroyed || active == value)
				return;
			bool before = activeInHierarchy;
			active = value;
			bool after = activeInHierarchy;
			if (before != after)
				EnginePlayer.ActivationChanged(this, after);
		}

		/// <summary>Makes this a prefab asset: outside the scene, never run; Instantiate makes live copies.</summary>
		internal void MakeAsset()
		{
			isAsset = true;
			EnginePlayer.Unregister(this);
		}

		internal void SetActiveRaw(bool value)
		{
			active = value;
		}

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		internal void ReplaceTransform(Transform t)
		{
			Transform old = ownTransform;
			t.CopyFrom(old);
			int index = components.IndexOf(old);
			components[index] = t;
			t.owner = this;
			ownTransform = t;
			old.destroyed = true;
		}

		/// <summary>Adds a component of the type (and the components it requires); calls Awake and OnEnable when active.</summary>
		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform))
				return ownTransform;
			if (typeof(RectTransform).IsAssignableFrom(componentType))
			{
				if (!(ownTransform is RectTransform))
					ReplaceTransform(new RectTransform());
				return ownTransform;
			}
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type needed in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
				{
					if (needed != null && GetComponent(needed) == null)
						AddComponent(needed);
				}
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			Cloner.FillSerializedFields(c);
			Attach(c);
			if (activeInHierarchy)
				EnginePlayer.Awaken(c);
			return c;
		}

		/// <summary>Adds a component of type T.</summary>
		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>First component of the type, or null.</summary>
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (!c.destroyed && type.IsInstanceOfType(c))
					return c;
			}
			return null;
		}

		/// <summary>First component of type T (which may be an interface), or null.</summary>
		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		/// <summary>All components of type T on this object.</summary>
		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			Collect(this, typeof(T), list, false, true);
			return list.ToArray();
		}

		/// <summary>First component of type T here or in active children, depth first.</summary>
		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			List<T> list = new List<T>();
			Collect(this, typeof(T), list, true, includeInactive);
			return list.Count > 0 ? list[0] : default(T);
		}

		/// <summary>All components of type T here and in the children.</summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> list = new List<T>();
			Collect(this, typeof(T), list, true, includeInactive);
			return list.ToArray();
		}

		internal static void Collect<T>(GameObject go, Type type, List<T> list, bool children, bool includeInactive)
		{
			if (go.destroyed || (!includeInactive && children && !go.activeInHierarchy))
				return;
			foreach (Component c in go.components.ToArray())
			{
				if (!c.destroyed && type.IsInstanceOfType(c))
					list.Add((T)(object)c);
			}
			if (!children)
				return;
			foreach (Transform child in go.ownTransform.children.ToArray())
				Collect(child.gameObject, type, list, true, includeInactive);
		}

		/// <summary>Calls the named method on every component that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				if (!c.destroyed)
					EnginePlayer.CallMessage(c, methodName, value);
			}
		}

		/// <summary>The active object with this name, or a path "a/b" under a root; null when none.</summary>
		public static GameObject Find(string name)
		{
			return EnginePlayer.FindGameObject(name);
		}
	}
}
