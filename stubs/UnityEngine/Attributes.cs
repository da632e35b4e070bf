// Stand-in for the Unity engine: the attributes the game puts on its classes and fields.
using System;

namespace UnityEngine
{
	/// <summary>Marks a private field as saved with the object (Instantiate copies it).</summary>
	public sealed class SerializeField : Attribute
	{
	}

	/// <summary>Hides a field from the editor's inspector.</summary>
	public sealed class HideInInspector : Attribute
	{
	}

	/// <summary>Editor tooltip of a field.</summary>
	public sealed class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip)
		{
		}
	}

	/// <summary>Runs the script in the editor too; no effect in the player.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	/// <summary>Components that AddComponent adds first when they are missing.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public Type m_Type1;
		public Type m_Type2;

		public RequireComponent(Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}

		public RequireComponent(Type requiredComponent, Type requiredComponent2)
		{
			m_Type0 = requiredComponent;
			m_Type1 = requiredComponent2;
		}

		public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3)
		{
			m_Type0 = requiredComponent;
			m_Type1 = requiredComponent2;
			m_Type2 = requiredComponent3;
		}
	}
}
