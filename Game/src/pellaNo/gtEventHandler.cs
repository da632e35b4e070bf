using System;
using System.Collections.Generic;
using System.Reflection;

namespace pellaNo
{
	/// <summary>
	/// Callbacks by event type. Raise calls, in the order they were added, the callbacks added for
	/// the event's type; a callback added with data gets the event with that data as UserData.
	/// </summary>
	public class gtEventHandler
	{
		public delegate void CallbackFunction(gtEvent pEvent);

		private class SCallback
		{
			public Enum type;
			public CallbackFunction func;
			public object userData;
		}

		private List<SCallback> callbacks = new List<SCallback>();

		/// <summary>
		/// When unique is set, a function already added for this type is not added again.
		/// </summary>
		public void AddCallback(Enum type, CallbackFunction func, object userData, bool unique = false)
		{
			if (func == null)
			{
				return;
			}
			if (unique && callbacks.Exists(c => c.type.Equals(type) && c.func == func))
			{
				return;
			}
			callbacks.Add(new SCallback { type = type, func = func, userData = userData });
		}

		/// <summary>
		/// The method is a static one that takes the event.
		/// </summary>
		public void AddCallback(Enum type, MethodInfo method, object userData)
		{
			AddCallback(type, (CallbackFunction)Delegate.CreateDelegate(typeof(CallbackFunction), method), userData);
		}

		public void RemoveCallbacks(Enum type)
		{
			callbacks.RemoveAll(c => c.type.Equals(type));
		}

		public void RemoveCallbacks(Enum type, CallbackFunction func)
		{
			callbacks.RemoveAll(c => c.type.Equals(type) && c.func == func);
		}

		/// <summary>
		/// A callback may add or remove callbacks; the ones present when the event was raised are
		/// called, unless removed before their turn.
		/// </summary>
		public void Raise(gtEvent pEvent)
		{
			if (pEvent == null)
			{
				return;
			}
			SCallback[] current = callbacks.ToArray();
			for (int i = 0; i < current.Length; ++i)
			{
				if (!current[i].type.Equals(pEvent.Type) || !callbacks.Contains(current[i]))
				{
					continue;
				}
				if (current[i].userData != null)
				{
					pEvent.UserData = current[i].userData;
				}
				current[i].func(pEvent);
			}
		}

		/// <summary>
		/// Raises an event of the type with no target.
		/// </summary>
		public void RaiseEvent(Enum type)
		{
			Raise(new gtEvent(type, null, null));
		}
	}
}
