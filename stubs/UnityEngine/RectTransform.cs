// Stand-in for the Unity engine: RectTransform, the Transform of UI objects.
namespace UnityEngine
{
	/// <summary>A Transform with a size, for UI objects.</summary>
	public class RectTransform : Transform
	{
		Vector2 size;

		internal RectTransform()
		{
		}

		/// <summary>Size of the rectangle.</summary>
		public Vector2 sizeDelta
		{
			get { return size; }
			set { size = value; }
		}

		/// <summary>Position relative to the anchors (here the local position).</summary>
		public Vector2 anchoredPosition
		{
			get { return localPosition; }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}
	}
}
