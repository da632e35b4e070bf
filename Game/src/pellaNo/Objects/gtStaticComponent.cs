/*
 * Singleton base for components. The first T to run Awake becomes the instance, and later copies
 * on other GameObjects are destroyed at once. The instance is cleared when that component is
 * destroyed. Instance logs a warning and returns null when none is registered.
 */
using System;
using UnityEngine;

namespace pellaNo.Objects
{
	public class gtStaticComponent<T> : gtComponent where T : gtStaticComponent<T>
	{
		protected static T s_pInstance = null;
		
		public static T Instance
		{
			get
			{
				if (gtStaticComponent<T>.s_pInstance == null)
				{
					gtLogger.LogWarning( "objects", "Singleton never created: " + typeof(T).Name );
				}
				return gtStaticComponent<T>.s_pInstance;
			}
		}
		
		public static bool Exists()
		{
			return gtStaticComponent<T>.s_pInstance != null;
		}
		
		public override void SceneObjectDestroyed()
		{
			// Only the registered component clears the slot; ReferenceEquals compares identity
			// directly.
			if (object.ReferenceEquals(gtStaticComponent<T>.s_pInstance, this))
			{
				gtStaticComponent<T>.s_pInstance = (T)((object)null);
			}
			base.SceneObjectDestroyed();
		}
		
		public override void Awake()
		{
			if (gtStaticComponent<T>.s_pInstance != null)
			{
				// A copy on the instance's own GameObject is not destroyed, yet it still runs the
				// base Awake.
				if (gtStaticComponent<T>.s_pInstance.gameObject != this.gameObject)
				{
					UnityEngine.Object.DestroyImmediate(this.gameObject);
				}
				base.Awake();
				return;
			}
			gtStaticComponent<T>.s_pInstance =  (T)((object)this);
			base.Awake();
		}
	}
}
