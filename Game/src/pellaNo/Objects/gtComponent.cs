using System;
using UnityEngine;

/// <summary>
/// The base for any monobehaviour that can be added to an object
/// </summary>
namespace pellaNo.Objects
{
	using pellaNo.Manager;
	using UnityEngine;

	/// <summary>
	/// A base component whose update is paused while the game manager is loading.
	/// </summary>
	public class gtComponent : gtBehaviour, IGtComponent
	{
		#region Member functions
		public virtual void DestroyComponent()
		{
			GameObject.DestroyImmediate(this.gameObject);
		}

		public virtual void OnPreSceneChange( string sceneName )
		{
		}

		public virtual void OnSceneChange()
		{
		}


		#endregion // Member functions

		#region Callbacks

		public virtual void Awake()
		{
			this.OnAwake();
		}

		public void Start()
		{
			this.OnStart();
		}

		public void Update()
		{
			//Just skip updating until we have the local persistence data in place.
			if (gtGameManager.instance == null || !gtGameManager.instance.IsLoading)	
				this.OnUpdate();
		}

		#endregion

		#region Abstract functions

		protected virtual void OnAwake(){}
		protected virtual void OnStart(){}
		protected virtual void OnUpdate(){}

		#endregion

		#region Inherited variables

		gtEventHandler IGtComponent. EventHandler {
			get
			{
				return this.EventHandler;
			}
		}

		#endregion
	}
	
} // namespace
