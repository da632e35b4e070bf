// Stand-in for NGUI's EventDelegate: a call kept in a list (a button's onClick, a window's onCloseComplete …),
// either a plain callback or a target with a method name and parameters that is invoked through reflection.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

/// <summary>
/// A stored call: a <see cref="Callback"/>, or a <see cref="target"/> behaviour with a <see cref="methodName"/>
/// whose arguments are held in <see cref="parameters"/>.
/// </summary>
[Serializable]
public class EventDelegate
{
	/// <summary>A call without arguments.</summary>
	public delegate void Callback();

	/// <summary>One argument of a method called by name.</summary>
	[Serializable]
	public class Parameter
	{
		/// <summary>The type the method expects for this argument.</summary>
		public Type expectedType = typeof(void);

		/// <summary>The value handed to the method.</summary>
		public object value;

		public Parameter()
		{
		}

		public Parameter(object value)
		{
			this.value = value;
		}
	}

	const BindingFlags MethodFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	MonoBehaviour mTarget;
	string mMethodName;
	Parameter[] mParameters;
	Callback mCallback;

	/// <summary>Removed from its list after it has run once.</summary>
	public bool oneShot;

	public EventDelegate()
	{
	}

	public EventDelegate(Callback call)
	{
		mCallback = call;
	}

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		mTarget = target;
		mMethodName = methodName;
	}

	/// <summary>The behaviour whose method is called; setting it clears a callback and the parameters.</summary>
	public MonoBehaviour target
	{
		get { return mTarget; }
		set
		{
			mTarget = value;
			mCallback = null;
			mParameters = null;
		}
	}

	/// <summary>The name of the method called on <see cref="target"/>; setting it clears a callback and the parameters.</summary>
	public string methodName
	{
		get { return mMethodName; }
		set
		{
			mMethodName = value;
			mCallback = null;
			mParameters = null;
		}
	}

	/// <summary>
	/// The arguments of the named method, one per method parameter, each knowing its expected type.
	/// Read after target and methodName are set; an unknown method gives an empty array.
	/// </summary>
	public Parameter[] parameters
	{
		get
		{
			if (mParameters == null)
			{
				MethodInfo method = FindMethod();
				ParameterInfo[] infos = method != null ? method.GetParameters() : new ParameterInfo[0];
				mParameters = new Parameter[infos.Length];
				for (int i = 0; i < infos.Length; i++)
				{
					mParameters[i] = new Parameter();
					mParameters[i].expectedType = infos[i].ParameterType;
				}
			}
			return mParameters;
		}
	}

	/// <summary>True when there is something to call.</summary>
	public bool isValid
	{
		get { return mCallback != null || (mTarget != null && !string.IsNullOrEmpty(mMethodName)); }
	}

	MethodInfo FindMethod()
	{
		if (ReferenceEquals(mTarget, null) || string.IsNullOrEmpty(mMethodName))
		{
			return null;
		}
		for (Type type = mTarget.GetType(); type != null; type = type.BaseType)
		{
			foreach (MethodInfo method in type.GetMethods(MethodFlags | BindingFlags.DeclaredOnly))
			{
				if (method.Name == mMethodName && (mParameters == null || method.GetParameters().Length == mParameters.Length))
				{
					return method;
				}
			}
		}
		return null;
	}

	/// <summary>Runs the call. Returns false when there is nothing to call or the target is destroyed.</summary>
	public bool Execute()
	{
		if (mCallback != null)
		{
			mCallback();
			return true;
		}
		if (mTarget == null || string.IsNullOrEmpty(mMethodName))
		{
			return false;
		}
		MethodInfo method = FindMethod();
		if (method == null)
		{
			Debug.LogError("EventDelegate: " + mTarget.GetType() + " has no method " + mMethodName);
			return false;
		}
		Parameter[] args = parameters;
		object[] values = new object[args.Length];
		for (int i = 0; i < args.Length; i++)
		{
			values[i] = args[i] != null ? args[i].value : null;
		}
		try
		{
			method.Invoke(mTarget, values);
		}
		catch (TargetInvocationException e)
		{
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
		return true;
	}

	bool SameCall(EventDelegate other)
	{
		if (ReferenceEquals(this, other))
		{
			return true;
		}
		if (mCallback != null)
		{
			return mCallback.Equals(other.mCallback);
		}
		return other.mCallback == null && ReferenceEquals(mTarget, other.mTarget) && mMethodName == other.mMethodName
			&& (mParameters == null || mParameters.Length == 0) && (other.mParameters == null || other.mParameters.Length == 0);
	}

	/// <summary>Runs every delegate of the list in order; one-shot delegates leave the list after running.</summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null)
		{
			return;
		}
		EventDelegate[] copy = list.ToArray();
		foreach (EventDelegate del in copy)
		{
			if (del == null || !list.Contains(del))
			{
				continue;
			}
			if (del.oneShot)
			{
				list.Remove(del);
			}
			del.Execute();
		}
	}

	/// <summary>Adds a callback to the list (once) and returns its delegate.</summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		return Add(list, callback, false);
	}

	/// <summary>Adds a callback to the list (once) and returns its delegate.</summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		EventDelegate del = new EventDelegate(callback);
		Add(list, del, oneShot);
		return del;
	}

	/// <summary>Adds the delegate to the list unless the same call is there already.</summary>
	public static void Add(List<EventDelegate> list, EventDelegate ev)
	{
		Add(list, ev, ev != null && ev.oneShot);
	}

	/// <summary>
	/// Adds the delegate to the list unless the same call is there already. A call by name is stored as a copy with
	/// parameters of its own, so the caller may change its delegate's parameters for the next control.
	/// </summary>
	public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
	{
		if (list == null || ev == null || !ev.isValid)
		{
			return;
		}
		foreach (EventDelegate del in list)
		{
			if (del != null && del.SameCall(ev))
			{
				return;
			}
		}
		EventDelegate stored = ev;
		if (ev.mCallback == null)
		{
			stored = new EventDelegate(ev.mTarget, ev.mMethodName);
			if (ev.mParameters != null)
			{
				stored.mParameters = new Parameter[ev.mParameters.Length];
				for (int i = 0; i < ev.mParameters.Length; i++)
				{
					Parameter p = ev.mParameters[i];
					stored.mParameters[i] = p != null ? new Parameter(p.value) { expectedType = p.expectedType } : null;
				}
			}
		}
		stored.oneShot = oneShot;
		list.Add(stored);
	}

	/// <summary>Removes the delegate (or one making the same call) from the list.</summary>
	public static bool Remove(List<EventDelegate> list, EventDelegate ev)
	{
		if (list == null || ev == null)
		{
			return false;
		}
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i] != null && list[i].SameCall(ev))
			{
				list.RemoveAt(i);
				return true;
			}
		}
		return false;
	}

	/// <summary>Removes the callback from the list.</summary>
	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		return Remove(list, new EventDelegate(callback));
	}
}
