using System;

using pellaNo;
using pellaNo.Rendering;

namespace pellaNo.Manager
{
	public enum EButtonSoundType {
		None = 0,
		Select,
		Cancel,
		EquipArmor,
		EquipWeapon
	};

/// <summary>
/// Count equals the number of members before it and must remain last.
/// </summary>
public enum EButtonType {
		None = 0,
		BL2D,
		ObjectColoured,
		SpriteColoured,
		ObjectColouredText,
		ThreePatch,
		Custom,
		Toggle,
		Tab,
		Count
	};

/// <summary>
/// Count stays last; it reports the number of cameras, Hud plus six misc.
/// </summary>
public enum ECamera_Type {
		// Do NOT remove or change this enum since RenderingManager might be
		// depend on it! If you really must, change RenderingManager too.
		Hud = 0,

		MiscCamera1,
		MiscCamera2,
		MiscCamera3,
		MiscCamera4,
		MiscCamera5,
		MiscCamera6,

		Count
	};

/// <summary>
/// Explicit values keep stored goal states stable.
/// </summary>
public enum GoalStatus {
		Incomplete = 0,
		Complete = 1,
		Failed = 2
	}

	public enum TaskTypes
	{
		Quest = 0,
		Project,
	}

	/// <summary>
	/// Serializable so Set or Change choices persist in saved data; Set is the default.
	/// </summary>
	[System.Serializable]
	public enum VarChangeType
	{
		Set = 0,
		Change = 1
	};

}
