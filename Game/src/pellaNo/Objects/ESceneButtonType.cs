/*
 * Kinds of scene button: Sprite (0), Object (1) or Animation (2). An unset field reads as Sprite.
 */
using System;

using C = System.Char;

using UnityEngine;

using pellaNo;
using pellaNo.Manager;
using pellaNo.Serialization;
using pellaNo.GameSystems;
using pellaNo.Objects;
using pellaNo.IO;

namespace pellaNo.Objects
{
	public enum ESceneButtonType {
		Sprite = 0,
		Object,
		Animation,
	};
}
