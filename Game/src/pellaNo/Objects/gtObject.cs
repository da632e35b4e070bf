/*
 * Plain, non-Unity base class with the same callback forwarding as gtBehaviour. Its handler is
 * built in the constructor and rebuilt on access if a subclass sets it to null through the
 * protected setter.
 */
using System;
using System.Reflection;

namespace pellaNo.Objects
{
/// <summary>
/// The base for any object and derived classes can raise events and handle callbacks from events.
/// </summary>
public class gtObject : IGtEventHandler
	{
		private gtEventHandler eventHandler;

		public gtObject()
		{
			this.eventHandler = new gtEventHandler();
		}
		
		public gtEventHandler EventHandler
		{
			get
			{
				// Rebuilds the handler when a subclass has set it to null.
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
		
		public void AddCallback(Enum type, gtEventHandler.CallbackFunction func, object userData)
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
	}
}
