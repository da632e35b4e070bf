/*
 * A UI graphic that draws a vertex array supplied by the caller, using its own Texture when one is
 * set, and copies that array into the vertex buffer whenever the graphic is asked to fill it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace pellaNo.Rendering
{
	[RequireComponent(typeof(CanvasRenderer))]
	[ExecuteInEditMode]
	public class UIRenderer : MaskableGraphic
	{
		private UIVertex[] verts;
		public UIVertex[] Vertices {
			get {
				return verts;
			}
			set {
				verts = value;
			}
		}

		public Texture Texture;

		public override Texture mainTexture
		{
			get {
				if (Texture != null)
					return Texture;
				return base.mainTexture;
			}
		}

		/// <summary>
		/// When the sizes match, the buffer is overwritten in place; otherwise it is rebuilt. A
		/// null array leaves the buffer as it was.
		/// </summary>
		protected override void OnFillVBO(List<UIVertex> vbo)
		{
			if (verts == null) {
				return;
			}

			// Update the vbo.
			if (vbo.Count != verts.Length) {
				vbo.Clear();

				for (int i = 0; i < verts.Length; i++) {
					vbo.Add(verts[i]);
				}
			}
			else {
				for (int i = 0; i < verts.Length; i++) {
					vbo[i] = verts[i];
				}
			}
		}
	}
}
