/*
 * Wraps a RenderableText from gtFontRenderer in a scene component, so a label can be made in one
 * call and its text replaced later. CreateTextObject builds the renderable text, adds the
 * requested subclass onto that text's GameObject and links the two. SetText then updates through
 * the stored renderable.
 */
namespace pellaNo.Objects
{
	using UnityEngine;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::System.Text;
	using pellaNo.Rendering;

	public class TextSceneObject : gtSceneObject
	{
		private RenderableText textObject;

		public TextSceneObject( )
		{
		}

		public static T CreateTextObject<T>( string text, Vector2 pos, int fontSize, Color textColor, TextAnchor anchor, string fontName, GameObject parentObject = null, bool startVisible = true ) where T : TextSceneObject
		{
			Transform parentTransform = null;
			if( parentObject )
			{
				parentTransform = parentObject.transform;
			}

			// MiddleRight is 5 and becomes 5 % 3 * 3 + 5 / 3 = 7, while MiddleCenter, 4, stays 4.
			RenderableText renderableText = gtFontRenderer.CreateNewRenderText( 
				  text
				, pos
				// TextAnchor counts row by row (UpperLeft 0 to LowerRight 8), Alignments column by column.
				, (SceneCamera.Alignments)( (int)anchor % 3 * 3 + (int)anchor / 3 )
				, textColor
				, gtFontRenderer.GetFontByName( fontName )
				, gtFontRenderer.TextAlign.kTextAlign_Center
				, -1
				, 0.0f
				, parentTransform
				, null
				, true
				, 1
				, true
				, false
			);

			// The component sits on the renderable's own GameObject, and textObject is set before
			// SetVisible runs.
			T textObj = renderableText.gameObject.AddComponent<T>();
			textObj.textObject = renderableText;
			textObj.SetVisible( startVisible );

			return textObj;
		}

		public void SetText( string text )
		{
			gtFontRenderer.UpdateText( this.textObject, text );
		}
	}
}
