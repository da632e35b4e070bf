// Stand-in for NGUI's widgets: UIWidget (size, pivot, colour), UIBasicSprite, UISprite and UITexture.
// Nothing is drawn; the widgets keep the values the game sets and answer their sizes.
using UnityEngine;

/// <summary>A drawable rectangle with a size, a pivot and a colour.</summary>
public class UIWidget : UIRect
{
	/// <summary>The point of the rectangle that sits on the transform's position.</summary>
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	/// <summary>Which side keeps the aspect ratio when the other changes.</summary>
	public enum AspectRatioSource
	{
		Free,
		BasedOnWidth,
		BasedOnHeight,
	}

	protected int mWidth = 100;
	protected int mHeight = 100;
	Color mColor = Color.white;
	Pivot mPivot = Pivot.Center;

	/// <summary>Draw order among the widgets of a panel.</summary>
	public int depth;

	/// <summary>Which side keeps the aspect ratio (the widget's own) when it changes.</summary>
	public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;

	/// <summary>Width in pixels (at least 2).</summary>
	public int width
	{
		get { return mWidth; }
		set
		{
			int old = mWidth;
			mWidth = Mathf.Max(2, value);
			if (keepAspectRatio == AspectRatioSource.BasedOnWidth)
			{
				mHeight = Mathf.Max(2, Mathf.RoundToInt(mHeight * (float)mWidth / old));
			}
		}
	}

	/// <summary>Height in pixels (at least 2).</summary>
	public int height
	{
		get { return mHeight; }
		set
		{
			int old = mHeight;
			mHeight = Mathf.Max(2, value);
			if (keepAspectRatio == AspectRatioSource.BasedOnHeight)
			{
				mWidth = Mathf.Max(2, Mathf.RoundToInt(mWidth * (float)mHeight / old));
			}
		}
	}

	/// <summary>Tint colour.</summary>
	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}

	/// <summary>Opacity, the colour's alpha.</summary>
	public float alpha
	{
		get { return mColor.a; }
		set { mColor.a = value; }
	}

	/// <summary>The point of the rectangle on the transform's position.</summary>
	public Pivot pivot
	{
		get { return mPivot; }
		set { mPivot = value; }
	}

	/// <summary>The size as a vector.</summary>
	public Vector2 localSize
	{
		get { return new Vector2(mWidth, mHeight); }
	}

	/// <summary>Where the pivot sits in the rectangle: (0,0) bottom left to (1,1) top right.</summary>
	Vector2 pivotOffset
	{
		get
		{
			int p = (int)mPivot;
			return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
		}
	}

	/// <summary>The rectangle in local coordinates: left, bottom, right, top.</summary>
	public virtual Vector4 drawingDimensions
	{
		get
		{
			Vector2 offset = pivotOffset;
			float x0 = -offset.x * mWidth;
			float y0 = -offset.y * mHeight;
			return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
		}
	}

	/// <summary>The panel above this widget.</summary>
	public UIPanel panel
	{
		get
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				UIPanel p = t.GetComponent<UIPanel>();
				if (p != null)
				{
					return p;
				}
			}
			return null;
		}
	}

	/// <summary>Sets width and height.</summary>
	public void SetDimensions(int w, int h)
	{
		mWidth = Mathf.Max(2, w);
		mHeight = Mathf.Max(2, h);
	}

	/// <summary>Gives the widget its content's natural size (no content to measure here).</summary>
	public virtual void MakePixelPerfect()
	{
	}
}

/// <summary>The base of sprites and textures.</summary>
public abstract class UIBasicSprite : UIWidget
{
	/// <summary>How the image is mirrored.</summary>
	public enum Flip
	{
		Nothing,
		Horizontally,
		Vertically,
		Both,
	}

	/// <summary>How the image is mirrored.</summary>
	public Flip flip = Flip.Nothing;

	float mFillAmount = 1f;

	/// <summary>The part of the image shown, 0 to 1.</summary>
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}
}

/// <summary>A sprite of an atlas, named by spriteName.</summary>
public class UISprite : UIBasicSprite
{
	/// <summary>The name of the sprite in the atlas.</summary>
	public string spriteName;
}

/// <summary>A widget showing a whole texture.</summary>
public class UITexture : UIBasicSprite
{
	/// <summary>The texture shown.</summary>
	public Texture mainTexture;
}
