/*
 * Lays out and manages text objects built from glyphs and inline sprites. A single component
 * instance holds the font table that GetFontByName searches. Static factory methods create
 * RenderableText objects, register them in a shared list and hand them to Initialize. UpdateText
 * is the layout engine: it walks the characters once to compute a pen position for each, wraps at
 * maxWidth and lowers lines for tall sprites, with StartNewLine shifting each finished line for
 * right or centre alignment. It then offsets everything by the anchor, writes quad corners for
 * glyphs or moves sprites, and rebuilds the mesh.
 */
using UnityEngine;
using System.Collections.Generic;
using pellaNo.Objects;

namespace pellaNo.Rendering
{
	[System.Serializable]
	public class SFont
	{
		public Font font;
		public int fontSize;

		public SFont(Font font, int fontSize) {
			this.font = font;
			this.fontSize = fontSize;
		}

		public int GetFontSize() {
			return fontSize;
		}
	}

	public class gtFontRenderer : MonoBehaviour
	{
		/// <summary>
		/// Set by the first Awake. GetFontByName reads its font table, so font lookups need a live
		/// instance.
		/// </summary>
		public static gtFontRenderer instance;

		/// <summary>
		/// Every object made by the factory methods is added here, so RemoveRenderableText and
		/// ClearFontRenderer can find and destroy it.
		/// </summary>
		public static List<RenderableText> renderTexts = new List<RenderableText>();

		/// <summary>
		/// The font table that GetFontByName searches by name; if names repeat, the first matching
		/// entry wins.
		/// </summary>
		[SerializeField, HideInInspector]
		private SFont[] sizedFonts;
		public Font[] fonts;

		/// <summary>
		/// Horizontal alignment applied to each line by StartNewLine; left alignment adds no shift.
		/// </summary>
		public enum TextAlign {
			kTextAlign_Left,
			kTextAlign_Right,
			kTextAlign_Center
		}

		/// <summary>
		/// Linear search by the font's name. When nothing matches it logs and returns null, and the
		/// factory methods then return null too.
		/// </summary>
		public static SFont GetFontByName(string fontName) {
			for (int i = 0; i < instance.sizedFonts.Length; i++) {
				if (instance.sizedFonts[i].font.name == fontName)
					return instance.sizedFonts[i];
			}

			gtLogger.LogError("rendering", "Couldn't find font. Returning NULL.");
			return null;
		}

		/// <summary>
		/// Copies the character list into an array and measures it with the array overload.
		/// </summary>
		public static float GetWordLength(RenderableText rendText) {
			List<SCharacterInfo> characters = new List<SCharacterInfo>();

			for (int i = 0; i < rendText.Characters.Count; i++) {
				characters.Add(rendText.Characters[i]);
			}

			return GetWordLength(characters.ToArray());
		}
		/// <summary>
		/// Sums horizontal advances only, ignoring glyph bounds, so the result is the pen travel
		/// across the word; an empty array gives 0.
		/// </summary>
		public static float GetWordLength(SCharacterInfo[] word) {
			float len = 0f;
			for (int i = 0; i < word.Length; i++) {
				len += word[i].info.advance;
			}

			return len;
		}
		/// <summary>
		/// Measures a raw string by building character info for each char in the given font; the
		/// colours passed don't affect the advance.
		/// </summary>
		public static float GetWordLength(string word, Font font) {
			float len = 0f;
			for (int i = 0; i < word.Length; i++) {
				len += new SCharacterInfo(word[i], font, Color.white, Color.white).info.advance;
			}

			return len;
		}

		/// <summary>
		/// Replaces the text but keeps the current position, colour, anchor and layout settings.
		/// </summary>
		public static void UpdateText(RenderableText renderText, string newText) {
			UpdateText(renderText, newText, renderText.TextPosition, renderText.Colour, renderText.TextAnchor, renderText.TextAlign, renderText.MaxWidth, renderText.LineSpacing);
		}
		/// <summary>
		/// Lays out the current text again with new settings.
		/// </summary>
		public static void UpdateText(RenderableText renderText, Vector2 pos, Color color, SceneCamera.Alignments anchor, gtFontRenderer.TextAlign textAlign, float maxWidth, float lineSpacing)
		{
			UpdateText(renderText, renderText.GetCurrentText(), pos, color, anchor, textAlign, maxWidth, lineSpacing);
		}
		/// <summary>
		/// Position and colour are applied on every call. The costly layout below runs only when
		/// the text or a wrap, alignment or spacing setting changes, and the mesh is always rebuilt
		/// at the end.
		/// </summary>
		public static void UpdateText(RenderableText renderText, string newText, Vector2 pos, Color color, SceneCamera.Alignments anchor, gtFontRenderer.TextAlign textAlign, float maxWidth, float lineSpacing) {
			renderText.Colour = color;
			renderText.TextAnchor = anchor;

			// The position is written in local or world space, depending on the text's
			// UpdateLocalPosition flag.
			if (renderText.UpdateLocalPosition) {
				renderText.transform.localPosition = pos;
			}
			else {
				renderText.transform.position = pos;
			}

			bool textChanged = newText != renderText.GetCurrentText();
			if (textChanged) {
				// Rebuilds the character list so the loop below sees the new glyphs.
				renderText.ResetCharacters(newText);
			}

			// Don't need to process character if nothing below is different.
			if (textChanged || maxWidth != renderText.MaxWidth || textAlign != renderText.TextAlign || lineSpacing != renderText.LineSpacing) {
				// These must be stored before the loop, because StartNewLine reads MaxWidth and
				// TextAlign from the text object.
				renderText.MaxWidth = maxWidth;
				renderText.TextAlign = textAlign;
				renderText.LineSpacing = lineSpacing;

				// Calculate all the cursor positions and overall bounds.
				float overallWidth = 0;
				float overallHeight = 0;
				Vector2 cursorPos = Vector2.zero;
				List<Vector2> cursorPositions = new List<Vector2>();
				List<int> currentLineCursorPositions = new List<int>();

				bool canSplitWord = true;

				// How far the open line has already been pushed down to fit its tallest sprite. It
				// is added to the next line drop so lines don't overlap.
				float maxLineOffset = 0;
				for (int i = 0; i < renderText.Characters.Count; i++) {
					SCharacterInfo character = renderText.Characters[i];
					if (character.sprite) {
						if (maxWidth > 0) {
							// An inline sprite wraps as a whole when its width would cross
							// maxWidth.
							if (cursorPos.x + character.sprite.Dimensions.x > maxWidth) {
								// The drop for this break includes half the sprite's excess height
								// over the font size, so the next line clears the sprite.
								float spriteOffset = character.sprite.Dimensions.y / 2f - renderText.FontSize / 2;
								StartNewLine(renderText, lineSpacing + maxLineOffset + spriteOffset + renderText.FontSize, ref cursorPos, cursorPositions, currentLineCursorPositions);
								currentLineCursorPositions.Clear();
								maxLineOffset = 0;
							}
						}

						// Example: FontSize 20 and a sprite 40 high give an offset of 10. If that
						// beats the line's current offset, every item already on the line and the
						// pen move down by the difference, so the line grows to fit the sprite.
						float sprOffset = character.sprite.Dimensions.y / 2f - renderText.FontSize / 2;
						if (character.sprite.Dimensions.y > renderText.FontSize && sprOffset > maxLineOffset) {
							for (int j = 0; j < currentLineCursorPositions.Count; j++) {
								cursorPositions[currentLineCursorPositions[j]] = new Vector2(cursorPositions[currentLineCursorPositions[j]].x, cursorPositions[currentLineCursorPositions[j]].y - sprOffset + maxLineOffset);
							}
							cursorPos.y -= sprOffset - maxLineOffset;
							maxLineOffset = sprOffset;
						}

						currentLineCursorPositions.Add(cursorPositions.Count);
						// Sprites are placed half a font size below the pen.
						cursorPositions.Add(new Vector2(cursorPos.x, cursorPos.y - renderText.FontSize / 2));
						cursorPos.x += character.sprite.Dimensions.x;

						// Last character: record the width before the pen resets, then close the
						// line so alignment still applies to it.
						if (i == renderText.Characters.Count - 1) {
							// End very last line.
							if (cursorPos.x > overallWidth)
								overallWidth = cursorPos.x;
							StartNewLine(renderText, character.sprite.Dimensions.y + lineSpacing + maxLineOffset, ref cursorPos, cursorPositions, currentLineCursorPositions);
							currentLineCursorPositions.Clear();
							maxLineOffset = 0;
						}
						else {
							canSplitWord = true;
						}
					}
					else {
						bool lineBreak = false;
						bool appliedLineBreak = false;
						// See if we need to break this line due to width overflow.
						if (maxWidth > 0 && character.character != '\n' && (character.character == ' ' || canSplitWord)) {
							// Check for overflow by assuming word ends right now.
							if (character.character == ' ' && i >= renderText.Characters.Count - 1) {
								appliedLineBreak = true;
								lineBreak = true;
								cursorPositions.Add(Vector2.zero);
							}
							else {
								// Measures from here, or from just past a space, up to the next
								// space or sprite.
								int nextWordIndex = i;
								if (character.character == ' ') {
									// Omit space since this word needs assessed.
									nextWordIndex++;
								}

								// Figure out if the next word will overflow.
								List<SCharacterInfo> tempWord = new List<SCharacterInfo>();
								while (nextWordIndex < renderText.Characters.Count && renderText.Characters[nextWordIndex].character != ' ' && !renderText.Characters[nextWordIndex].sprite) {
									tempWord.Add(renderText.Characters[nextWordIndex]);
									nextWordIndex++;
								}
								float nextWordLen = GetWordLength(tempWord.ToArray());

								if (character.character == ' ') {
									// Account for space.
									nextWordLen += character.info.advance;
								}

								// See if the current word combined with the overall can fit within the text box width.
								if (cursorPos.x + nextWordLen > maxWidth) {
									// Line is overflowing, break line.
									lineBreak = true;

									if (character.character == ' ') {
										appliedLineBreak = true;
										cursorPositions.Add(Vector2.zero);
									}
								}
							}
						}
						else if (character.character == '\n') {
							appliedLineBreak = true;
							// Every newline gets a placeholder; the positioning loop below
							// indexes cursorPositions by character.
							cursorPositions.Add(Vector2.zero);

							// Line break character, compute.
							lineBreak = true;
						}

						// Every break closes the open line through StartNewLine and drops by the
						// font size, the line spacing and the line's sprite offset.
						if (lineBreak) {
							StartNewLine(renderText, renderText.FontSize + lineSpacing + maxLineOffset, ref cursorPos, cursorPositions, currentLineCursorPositions);
							currentLineCursorPositions.Clear();
							maxLineOffset = 0;
						}


						// Apply position.
						if (!appliedLineBreak) {
							// Only characters not used up as a break (a newline or a wrapping
							// space) get a real position and advance the pen.
							currentLineCursorPositions.Add(cursorPositions.Count);
							cursorPositions.Add(new Vector2(cursorPos.x, cursorPos.y));
							cursorPos.x += character.info.advance;

							// Closes the final line the same way as for a trailing sprite.
							if (i == renderText.Characters.Count - 1) {
								// End very last line.
								if (cursorPos.x > overallWidth)
									overallWidth = cursorPos.x;
								StartNewLine(renderText, renderText.FontSize + lineSpacing + maxLineOffset, ref cursorPos, cursorPositions, currentLineCursorPositions);
								currentLineCursorPositions.Clear();
								maxLineOffset = 0;
							}
						}
					}

					// Width is the widest pen travel and height the lowest pen y, both measured
					// before any alignment shift.
					if (cursorPos.x > overallWidth)
						overallWidth = cursorPos.x;
					if (cursorPos.y < overallHeight)
						overallHeight = cursorPos.y;
				}

				// The default offset centres the block: width 200 and overallHeight -60 give
				// (-100, 30). UPPER_LEFT cancels both halves to (0, 0), so text runs right and
				// down from the position. LOWER_RIGHT gives (-200, 60), lifting the block by its
				// full height. Anchors not listed keep the centred offset.
				Vector2 centerOffset = new Vector2(overallWidth * -0.5F, overallHeight * -0.5F);
				switch (anchor) {
					case SceneCamera.Alignments.UPPER_LEFT:
						centerOffset.x += overallWidth * 0.5F;
						centerOffset.y += overallHeight * 0.5F;
						break;
					case SceneCamera.Alignments.UPPER_CENTER:
						centerOffset.y += overallHeight * 0.5F;
						break;
					case SceneCamera.Alignments.UPPER_RIGHT:
						centerOffset.x -= overallWidth * 0.5F;
						centerOffset.y += overallHeight * 0.5F;
						break;
					case SceneCamera.Alignments.MIDDLE_LEFT:
						centerOffset.x += overallWidth * 0.5F;
						break;
					case SceneCamera.Alignments.MIDDLE_RIGHT:
						centerOffset.x -= overallWidth * 0.5F;
						break;
					case SceneCamera.Alignments.LOWER_RIGHT:
						centerOffset.x -= overallWidth * 0.5F;
						centerOffset.y -= overallHeight * 0.5F;
						break;
					case SceneCamera.Alignments.LOWER_CENTER:
						centerOffset.y -= overallHeight * 0.5F;
						break;
					case SceneCamera.Alignments.LOWER_LEFT:
						centerOffset.x += overallWidth * 0.5F;
						centerOffset.y -= overallHeight * 0.5F;
						break;
				}

				// Do positioning of each character.
				renderText.Bounds = new Rect(centerOffset.x, centerOffset.y, maxWidth > 0 ? maxWidth : overallWidth, overallHeight);

				// Each character's pen position plus the anchor offset; placeholder entries land
				// at the offset itself.
				for (int i = 0; i < renderText.Characters.Count; i++) {
					SCharacterInfo character = renderText.Characters[i];
					Vector2 position = cursorPositions[i] + centerOffset;
					if (character.sprite == null) {
						// Glyph quads take the glyph's min and max bounds around the pen, in the
						// order (minX,minY), (maxX,minY), (minX,maxY), (maxX,maxY).
						character.verts[0].Set(position.x + character.info.minX, position.y + character.info.minY);
						character.verts[1].Set(position.x + character.info.maxX, position.y + character.info.minY);
						character.verts[2].Set(position.x + character.info.minX, position.y + character.info.maxY);
						character.verts[3].Set(position.x + character.info.maxX, position.y + character.info.maxY);
					}
					else {
						// Inline sprites are moved through the sprite renderer, keeping their own
						// size, colour and anchor.
						gtSpriteRenderer.UpdateSprite(character.sprite, position, character.sprite.Dimensions, character.sprite.Colour, character.sprite.SpriteAnchor, true);
					}
				}
			}

			// Runs on every call, so position and colour changes still reach the mesh.
			renderText.UpdateTextMesh();
		}

		/// <summary>
		/// Resolves the font to a table entry by name; an unknown name yields null from the next
		/// overload.
		/// </summary>
		public static RenderableText CreateNewRenderText(string text, Vector2 pos, SceneCamera.Alignments anchor, Color color, Font font, gtFontRenderer.TextAlign textAlign = gtFontRenderer.TextAlign.kTextAlign_Left, float maxWidth = -1, float lineSpacing = 0, Transform parent = null, Marker marker = null, bool useParentSortLayer = false, int sortOrderOffset = 0, bool useParentObjectLayer = false, bool useLocalTransform = false) {
			return CreateNewRenderText(text, pos, anchor, color, GetFontByName(font.name), textAlign, maxWidth, lineSpacing, parent, marker, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);
		}
		public static RenderableText CreateNewRenderText(string text, Vector2 pos, SceneCamera.Alignments anchor, Color color, SFont font, gtFontRenderer.TextAlign textAlign = gtFontRenderer.TextAlign.kTextAlign_Left, float maxWidth = -1, float lineSpacing = 0, Transform parent = null, Marker marker = null, bool useParentSortLayer = false, int sortOrderOffset = 0, bool useParentObjectLayer = false, bool useLocalTransform = false) {
			if (font == null)
				return null;

			// The new object carries the text component together with a mesh filter and a mesh
			// renderer.
			GameObject objObject = new GameObject("(Text)", typeof(RenderableText), typeof(MeshFilter), typeof(MeshRenderer));
			RenderableText rendText = objObject.GetComponent<RenderableText>();

			// A marker takes precedence over a parent; with neither, the object stays unparented.
			if (marker != null) {
				rendText.AttachToMarker(marker, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);
			}
			else if (parent) {
				rendText.AttachToParent(parent, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);
			}
			// Local scale is set to one after attaching, whatever the attach step left.
			rendText.transform.localScale = Vector3.one;

			rendText.Initialize(text, font, pos, color, anchor, textAlign, maxWidth, lineSpacing, null);

			renderTexts.Add(rendText);
			return rendText;
		}

		/// <summary>
		/// Binds text to a named sprite inside a flash scene. The first sprite with that name is
		/// flagged as a text field and passed to Initialize. Returns null when the scene, the font
		/// or the sprite is missing.
		/// </summary>
		public static RenderableText CreateNewRenderText(FlashScene flashScene, string spriteName, string text, SceneCamera.Alignments anchor, Color color, SFont font, gtFontRenderer.TextAlign textAlign = gtFontRenderer.TextAlign.kTextAlign_Left, float maxWidth = -1, float lineSpacing = 0, bool useParentSortLayer = false, int sortOrderOffset = 0, bool useParentObjectLayer = false, bool useLocalTransform = false) {
			if (font == null || flashScene == null)
				return null;

			LocalSprite textSprite = null;
			LocalSprite[] flashSprites = flashScene.GetLocalSprites();
			for (int i = 0; i < flashSprites.Length; i++) {
				if (flashSprites[i].name == spriteName) {
					textSprite = flashSprites[i];
					textSprite.isTextField = true;
					break;
				}
			}

			if (textSprite == null)
				return null;

			string name = string.Format("(Text) {0}", textSprite.name);
			GameObject objObject = new GameObject(name, typeof(RenderableText), typeof(MeshFilter), typeof(MeshRenderer));
			
			RenderableText rendText = objObject.GetComponent<RenderableText>();
			// Always parented to the scene's transform; the position given to Initialize is zero.
			rendText.AttachToParent(flashScene.transform, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);
			
			rendText.Initialize(text, font, Vector2.zero, color, anchor, textAlign, maxWidth, lineSpacing, textSprite);

			renderTexts.Add(rendText);
			return rendText;
		}

		/// <summary>
		/// The Unity object check makes this do nothing for null or already destroyed text.
		/// </summary>
		public static void RemoveRenderableText(RenderableText text) {
			if (!text)
				return;

			if (renderTexts.Contains(text))
				renderTexts.Remove(text);

			if (text.gameObject)
				Destroy(text.gameObject);
		}

		/// <summary>
		/// Destroys every registered text object and empties the registry.
		/// </summary>
		public static void ClearFontRenderer() {
			foreach (RenderableText renderText in renderTexts) {
				Destroy(renderText.gameObject);
			}
			renderTexts.Clear();
		}

		/// <summary>
		/// Keeps the first instance. A later one on a different GameObject destroys its own
		/// GameObject; a second component on the same object is left alone but never becomes the
		/// instance.
		/// </summary>
		public void Awake() {
			if (instance) {
				if (instance.gameObject != gameObject)
					Destroy(gameObject);
				return;
			}
			instance = this;
		}

		public void UpdateFontSizes() {
		}

		static void StartNewLine(RenderableText renderText, float nextLineOffset, ref Vector2 cursorPos, List<Vector2> cursorPositions, List<int> currentLineCursorPositions) {
			if (renderText.TextAlign == gtFontRenderer.TextAlign.kTextAlign_Right) {
				float delta = renderText.MaxWidth - cursorPos.x;
				for (int i = 0; i < currentLineCursorPositions.Count; i++) {
					cursorPositions[currentLineCursorPositions[i]] = new Vector2(cursorPositions[currentLineCursorPositions[i]].x + delta, cursorPositions[currentLineCursorPositions[i]].y);
				}
			}
			else if (renderText.TextAlign == gtFontRenderer.TextAlign.kTextAlign_Center) {
				float delta = (renderText.MaxWidth - cursorPos.x) / 2;
				for (int i = 0; i < currentLineCursorPositions.Count; i++) {
					cursorPositions[currentLineCursorPositions[i]] = new Vector2(cursorPositions[currentLineCursorPositions[i]].x + delta, cursorPositions[currentLineCursorPositions[i]].y);
				}
			}
			cursorPos.x = 0;
			cursorPos.y -= nextLineOffset;
		}
	}
}
