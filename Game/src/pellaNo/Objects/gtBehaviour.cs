/*
 * Base MonoBehaviour giving scene objects tweenable properties and a per-object event handler.
 * Alpha, Dimensions and Colour return fixed defaults and throw gtException when set, so subclasses
 * override any a tween writes. LocalScale and LocalPosition read and write the transform. Callback
 * methods forward to a gtEventHandler created on first use. When Unity destroys the component,
 * OnDestroy calls SceneObjectDestroyed, which raises a Destroyed event carrying the GameObject, so
 * callbacks added through AddDestroyListener run.
 */
using System;
using System.Reflection;
using UnityEngine;

namespace pellaNo.Objects
{
public class gtBehaviour : MonoBehaviour, IGtTweenable
{
	private gtEventHandler eventHandler;
	
	public GameObject gameObject
	{
		get
		{
			return base.gameObject;
		}
	}
	
	public virtual float Alpha
	{
		get
		{
			return 1f;
		}
		set
		{
			// Setting an unsupported property fails with an exception instead of being ignored.
			throw new gtException("Object does not implement \"Alpha\"");
		}
	}
	
	public virtual Vector2 Dimensions
	{
		get
		{
			return Vector2.one;
		}
		set
		{
			throw new gtException("Object does not implement \"Dimension\"");
		}
	}
	
	public virtual Vector3 LocalScale
	{
		get
		{
			return base.transform.localScale;
		}
		set
		{
			base.transform.localScale = value;
		}
	}
	
	public virtual Color Colour
	{
		get
		{
			return Color.white;
		}
		set
		{
			throw new gtException("Object does not implement \"Colour\"");
		}
	}
	
	public gtEventHandler EventHandler
	{
		get
		{
			// The handler is built lazily, so objects that never use events do not allocate one.
			if (this.eventHandler == null)
			{
				this.eventHandler = new gtEventHandler();
			}
			return this.eventHandler;
		}
		protected set
		{
			this.eventHandler = value;
		}
	}
	
	public virtual Vector3 LocalPosition
	{
		get
		{
			// When the transform is missing, the getter returns zero and the setter does nothing.
			if (base.transform != null)
			{
				return base.transform.localPosition;
			}
			return Vector3.zero;
		}
		set
		{
			if (base.transform != null)
			{
				base.transform.localPosition = value;
			}
		}
	}
	
	public void AddCallback(Enum type, gtEventHandler.CallbackFunction func, object userData = null)
	{
		this.EventHandler.AddCallback(type, func, userData, true);
	}
	
	public void AddCallback(Enum type, MethodInfo method, object userData)
	{
		this.EventHandler.AddCallback(type, method, userData);
	}
	
	public void RemoveCallbacks(Enum type)
	{
		this.EventHandler.RemoveCallbacks(type);
	}
	
	public void RemoveCallbacks(Enum type, gtEventHandler.CallbackFunction func)
	{
		this.EventHandler.RemoveCallbacks(type, func);
	}
	
	public void Raise(gtEvent pEvent)
	{
		this.EventHandler.Raise(pEvent);
	}
	
	public virtual void RemoveDestroyListener(object listener, gtEventHandler.CallbackFunction callback)
	{
		// Removal matches on the callback alone; the listener argument takes no part.
		this.RemoveCallbacks(EObjectEvent_Type.Destroyed, callback);
	}
	
	public virtual void AddDestroyListener(object listener, gtEventHandler.CallbackFunction callback)
	{
		this.AddCallback(EObjectEvent_Type.Destroyed, callback, null);
	}
	
	/// <summary>
	/// Overrides, such as the singleton base, call this base version to keep raising the event.
	/// </summary>
	public virtual void SceneObjectDestroyed()
	{
		gtEvent pEvent = new gtEvent(EObjectEvent_Type.Destroyed, this.gameObject, null);
		this.Raise(pEvent);
	}
	
	public virtual void OnFadeTween( float fadeAmount )
	{
	}
	
	public virtual void OnChildAlphaTween( float alpha, float progress )
	{
	}
	
	public void OnDestroy()
	{
		this.SceneObjectDestroyed();
	}
}
}
