/*
 * Button enums: whether a press runs a method, a command list or both (Both is 0, the default),
 * how the button's object is built, and whether it behaves as standard or toggle.
 */
using System;

using UnityEngine;

using pellaNo;
using pellaNo.GameSystems;
using pellaNo.IO;
using pellaNo.Manager;
using pellaNo.Rendering;
using pellaNo.Serialization;

namespace pellaNo.Objects {
	public enum EButtonCallbackType {
		Both = 0,
		Method,
		Commandlist,
	};

	public enum EButtonObjectType {
		Single = 0,
		ThreePatch,
		NinePatch
	};

	public enum EButtonStyle {
		Standard = 0,
		Toggle
	};
}
