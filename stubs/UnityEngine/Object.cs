// Stand-in for the Unity engine: Object, the base of every engine object, with the engine's rule that a destroyed object equals null.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Base of every engine object. A destroyed object compares equal to null and is false as a bool.</summary>
	public class Object
	{
		static int nextId = 1;
		internal bool destroyed;
		internal int instanceId = nextId++;
		string objectName = string.Empty;

		/// <summary>The object's name (a component shares its GameObject's name).</summary>
		public virtual string name
		{
			get { return objectName; }
			set { objectName = value ?? string.Empty; }
		}

		internal Object ShallowCopy()
		{
			Object copy = (Object)MemberwiseClone();
			copy.instanceId = nextId++;
			return copy;
		}

		internal static bool IsAlive(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aliveA = IsAlive(a);
			bool aliveB = IsAlive(b);
			if (!aliveA || !aliveB)
				return aliveA == aliveB;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return IsAlive(o);
		}

		public override bool Equals(object other)
		{
			if (other == null)
				return destroyed;
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return instanceId;
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		/// <summary>Destroys the object at the end of the frame (or after t seconds).</summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			if (IsAlive(obj))
				EnginePlayer.ScheduleDestroy(obj, t);
		}

		/// <summary>Same as Destroy.</summary>
		public static void DestroyObject(Object obj, float t = 0f)
		{
			Destroy(obj, t);
		}

		/// <summary>Destroys the object at once.</summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets = false)
		{
			if (IsAlive(obj))
				EnginePlayer.DestroyNow(obj);
		}

		/// <summary>Keeps the object's root through level loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component)
				go = ((Component)target).gameObject;
			if (go != null)
				go.transform.root.gameObject.keepOnLoad = true;
		}

		/// <summary>Makes a copy of the object (for a GameObject or component, of its whole tree).</summary>
		public static Object Instantiate(Object original)
		{
			return Cloner.Clone(original);
		}

		/// <summary>Makes a copy placed at position and rotation.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Cloner.Clone(original);
			Transform t = copy is GameObject ? ((GameObject)copy).transform : copy is Component ? ((Component)copy).transform : null;
			if (t != null)
			{
				t.position = position;
				t.rotation = rotation;
			}
			return copy;
		}

		/// <summary>Typed copy.</summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Cloner.Clone(original);
		}

		/// <summary>All live, active objects of the type, in an array of that type (so callers may cast it).</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> all = EnginePlayer.FindAll(type);
			Object[] found = (Object[])Array.CreateInstance(type, all.Count);
			all.CopyTo(found);
			return found;
		}

		/// <summary>All live, active objects of the type.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return EnginePlayer.FindAll(typeof(T)).ConvertAll(o => (T)o).ToArray();
		}

		/// <summary>The first live, active object of the type, or null.</summary>
		public static Object FindObjectOfType(Type type)
		{
			List<Object> all = EnginePlayer.FindAll(type);
			return all.Count > 0 ? all[0] : null;
		}

		/// <summary>The first live, active object of the type, or null.</summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}
	}
}
