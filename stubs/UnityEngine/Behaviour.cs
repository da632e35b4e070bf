// Stand-in for the Unity engine: Behaviour, a component that can be enabled and disabled.
namespace UnityEngine
{
	/// <summary>A component with an enabled flag; enabling calls OnEnable, disabling OnDisable.</summary>
	public class Behaviour : Component
	{
		bool isEnabled = true;

		/// <summary>Enabled flag.</summary>
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (!destroyed && !ReferenceEquals(owner, null) && owner.activeInHierarchy)
					EnginePlayer.EnabledChanged(this, value);
			}
		}

		/// <summary>Enabled and on an active GameObject.</summary>
		public bool isActiveAndEnabled
		{
			get { return isEnabled && !destroyed && owner.activeInHierarchy; }
		}
	}
}
