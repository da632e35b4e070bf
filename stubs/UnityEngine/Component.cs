// Stand-in for the Unity engine: Component, a part attached to a GameObject.
using System;

namespace UnityEngine
{
	/// <summary>Base of everything attached to a GameObject.</summary>
	public class Component : Object
	{
		internal GameObject owner;

		/// <summary>The GameObject this component is attached to.</summary>
		public GameObject gameObject
		{
			get { return owner; }
		}

		/// <summary>The Transform of the GameObject.</summary>
		public Transform transform
		{
			get { return ReferenceEquals(owner, null) ? null : owner.transform; }
		}

		/// <summary>The GameObject's name.</summary>
		public override string name
		{
			get { return ReferenceEquals(owner, null) ? base.name : owner.name; }
			set
			{
				if (ReferenceEquals(owner, null))
					base.name = value;
				else
					owner.name = value;
			}
		}

		/// <summary>The GameObject's tag.</summary>
		public string tag
		{
			get { return owner.tag; }
			set { owner.tag = value; }
		}

		/// <summary>First component of the type on the same GameObject.</summary>
		public Component GetComponent(Type type)
		{
			return owner.GetComponent(type);
		}

		/// <summary>First component of type T on the same GameObject.</summary>
		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		/// <summary>All components of type T on the same GameObject.</summary>
		public T[] GetComponents<T>()
		{
			return owner.GetComponents<T>();
		}

		/// <summary>First component of type T here or in the children.</summary>
		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			return owner.GetComponentInChildren<T>(includeInactive);
		}

		/// <summary>All components of type T here and in the children.</summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return owner.GetComponentsInChildren<T>(includeInactive);
		}

		/// <summary>Calls the named method on every component of the GameObject.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			owner.SendMessage(methodName, value);
		}
	}
}
