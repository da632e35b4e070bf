/*
 * Treats a scene object as a button with an up-state sprite and an optional down-state sprite. Its
 * bounds and touch area follow the up-state sprite. Debug drawing outlines the touch area only
 * while either sprite is visible and the area is not all zero.
 */
using UnityEngine;

using pellaNo.Rendering;

namespace pellaNo.Objects
{
public class ButtonSceneObject : gtSceneObject
{
	#region Public
	public LocalSprite UpStateSprite
	{
		get { return _upStateSprite; }
		set { _upStateSprite = value; }
	}
	
	public LocalSprite DownStateSprite
	{
		get { return _downStateSprite; }
		set { _downStateSprite = value; }
	}

	/// <summary>
	/// Reading this property has a side effect: it moves the transform to the up-state sprite's
	/// local position.
	/// </summary>
	public override Rect TouchArea
	{
		get {
			if (_upStateSprite == null)
			{
				return base.TouchArea;
			}

			// Retrieve the position of the sprite at runtime and calculate the bounds
			transform.localPosition = _upStateSprite.localPosition;
			return base.TouchArea;
		}
	}

	public void CreateButtonBounds()
	{
		// Y runs from minus the sprite height up to 0, so the rectangle hangs below the origin;
		// e.g. a 64x32 sprite gives (0, -32, 64, 32).
		Bounds = new Rect(0f, 
		                  -_upStateSprite.sprite.spriteHeight, 
		                  _upStateSprite.sprite.spriteWidth, 
		                  _upStateSprite.sprite.spriteHeight);
	}

	public bool IsSpriteVisible()
	{
		if (_upStateSprite.isVisible)
		{
			return true;
		}

		if (_downStateSprite != null && _downStateSprite.isVisible)
		{
			return true;
		}

		return false;
	}
	#endregion

	#region Protected
	protected override void DrawDebug()
	{
		if (!IsSpriteVisible())
		{
			return;
		}

		Rect r = TouchArea;
		if ((r.xMin != 0) || (r.yMin != 0) || (r.xMax != 0) || (r.yMax != 0))
		{
			Gizmos.color = kButtonColour;
			gtHelpers.DrawDebugRectangle(r);
		}
	}
	#endregion

	#region Private
	private LocalSprite _upStateSprite;
	private LocalSprite _downStateSprite;
	#endregion
}
}
