// Stand-in for the Unity engine: Transform, position, rotation and scale of a GameObject and its place in the tree.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Position, rotation, scale and parent/children of a GameObject.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 localPos = Vector3.zero;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;

		internal Transform()
		{
		}

		internal void CopyFrom(Transform old)
		{
			localPos = old.localPos;
			localRot = old.localRot;
			localScl = old.localScl;
			parentTransform = old.parentTransform;
			if (!ReferenceEquals(parentTransform, null))
				parentTransform.children[parentTransform.children.IndexOf(old)] = this;
			children.AddRange(old.children);
			foreach (Transform c in children)
				c.parentTransform = this;
			old.children.Clear();
		}

		internal void ParentRaw(Transform parent)
		{
			parentTransform = parent;
			parent.children.Add(this);
		}

		/// <summary>The topmost transform above this one.</summary>
		internal Transform root
		{
			get { return ReferenceEquals(parentTransform, null) ? this : parentTransform.root; }
		}

		public Vector3 localPosition
		{
			get { return localPos; }
			set { localPos = value; }
		}

		public Quaternion localRotation
		{
			get { return localRot; }
			set { localRot = value; }
		}

		public Vector3 localScale
		{
			get { return localScl; }
			set { localScl = value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRot.eulerAngles; }
			set { localRot = Quaternion.Euler(value); }
		}

		/// <summary>World position.</summary>
		public Vector3 position
		{
			get { return ReferenceEquals(parentTransform, null) ? localPos : parentTransform.TransformPoint(localPos); }
			set { localPos = ReferenceEquals(parentTransform, null) ? value : parentTransform.worldToLocalMatrix.MultiplyPoint3x4(value); }
		}

		/// <summary>World rotation.</summary>
		public Quaternion rotation
		{
			get { return ReferenceEquals(parentTransform, null) ? localRot : parentTransform.rotation * localRot; }
			set { localRot = ReferenceEquals(parentTransform, null) ? value : parentTransform.rotation.Inverse() * value; }
		}

		/// <summary>World scale (product of the local scales).</summary>
		public Vector3 lossyScale
		{
			get { return ReferenceEquals(parentTransform, null) ? localScl : Vector3.Scale(parentTransform.lossyScale, localScl); }
		}

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 local = Matrix4x4.TRS(localPos, localRot, localScl);
				return ReferenceEquals(parentTransform, null) ? local : parentTransform.localToWorldMatrix.Multiply(local);
			}
		}

		public Matrix4x4 worldToLocalMatrix
		{
			get { return localToWorldMatrix.AffineInverse(); }
		}

		/// <summary>Local point to world space.</summary>
		public Vector3 TransformPoint(Vector3 position)
		{
			return localToWorldMatrix.MultiplyPoint3x4(position);
		}

		/// <summary>Parent transform; setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform parent)
		{
			SetParent(parent, true);
		}

		/// <summary>Moves this transform under parent (null: to the root).</summary>
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (ReferenceEquals(parent, null) ? ReferenceEquals(parentTransform, null) : ReferenceEquals(parent, parentTransform))
				return;
			Vector3 worldPos = position;
			Quaternion worldRot = rotation;
			Vector3 worldScale = lossyScale;
			bool wasActive = gameObject.activeInHierarchy;
			if (!ReferenceEquals(parentTransform, null))
				parentTransform.children.Remove(this);
			parentTransform = parent;
			if (!ReferenceEquals(parent, null))
				parent.children.Add(this);
			if (worldPositionStays)
			{
				position = worldPos;
				rotation = worldRot;
				Vector3 ps = ReferenceEquals(parent, null) ? Vector3.one : parent.lossyScale;
				localScl = new Vector3(ps.x == 0f ? 0f : worldScale.x / ps.x, ps.y == 0f ? 0f : worldScale.y / ps.y, ps.z == 0f ? 0f : worldScale.z / ps.z);
			}
			bool isActive = gameObject.activeInHierarchy;
			if (wasActive != isActive)
				EnginePlayer.ActivationChanged(gameObject, isActive);
		}

		/// <summary>Number of children.</summary>
		public int childCount
		{
			get { return children.Count; }
		}

		/// <summary>Child by index.</summary>
		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>Child by name, or by a path "a/b" of names; null when absent.</summary>
		public Transform FindChild(string name)
		{
			Transform current = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in current.children)
				{
					if (c.name == part)
					{
						next = c;
						break;
					}
				}
				if (next == null)
					return null;
				current = next;
			}
			return current;
		}

		/// <summary>Unparents all children.</summary>
		public void DetachChildren()
		{
			foreach (Transform c in children.ToArray())
				c.SetParent(null);
		}

		/// <summary>Moves this transform first among its siblings.</summary>
		public void SetAsFirstSibling()
		{
			if (ReferenceEquals(parentTransform, null))
				return;
			parentTransform.children.Remove(this);
			parentTransform.children.Insert(0, this);
		}

		/// <summary>Rotates by Euler angles in degrees about the local axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRot = localRot * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		/// <summary>Moves by translation, along the own axes (Space.Self) or the world's.</summary>
		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + (relativeTo == Space.Self ? rotation * translation : translation);
		}
	}
}
