// Stand-in for NGUI's UIRoot (the top of a user interface, with its virtual screen height), UICamera
// (the camera that takes input, with the selected object) and UIAtlas (a sprite atlas, replaceable).
using UnityEngine;

/// <summary>The top of a user interface.</summary>
public class UIRoot : MonoBehaviour
{
	/// <summary>The virtual screen height the interface is laid out for.</summary>
	public int manualHeight = 720;

	/// <summary>The height in use, the manual height.</summary>
	public int activeHeight
	{
		get { return manualHeight; }
	}
}

/// <summary>The camera that sends input to the user interface.</summary>
public class UICamera : MonoBehaviour
{
	/// <summary>The object that has the input focus.</summary>
	public static GameObject selectedObject;

	/// <summary>The camera that handled the last event: the main camera.</summary>
	public static Camera currentCamera
	{
		get { return Camera.main; }
	}
}

/// <summary>A sprite atlas; another atlas may stand in for it.</summary>
public class UIAtlas : MonoBehaviour
{
	/// <summary>The atlas used in place of this one.</summary>
	public UIAtlas replacement;
}
