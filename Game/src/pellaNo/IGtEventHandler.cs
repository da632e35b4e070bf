/*
 * Contract for objects that expose a gtEventHandler and let callers add, remove and raise
 * callbacks keyed by any Enum value. A callback is given either as a delegate or as a reflected
 * method, each with user data.
 */
using System;

namespace pellaNo
{
	public interface IGtEventHandler {
		gtEventHandler EventHandler { get; }

		void AddCallback(Enum type, gtEventHandler.CallbackFunction func,
				object userData);
		void AddCallback(Enum type, System.Reflection.MethodInfo method,
				object userData);
		void RemoveCallbacks(Enum type);
		void RemoveCallbacks(Enum type, gtEventHandler.CallbackFunction func);

        void Raise(gtEvent pEvent);
	}
};
