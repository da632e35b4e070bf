/*
 * Holds one character's quad data: either glyph metrics, UVs and a top-to-bottom colour gradient
 * taken from a Font, or just a RenderableSprite.
 */
using UnityEngine;
using pellaNo.Manager;

namespace pellaNo.Rendering {
    public class SCharacterInfo {
        public char character;
        public CharacterInfo info;
        public RenderableSprite sprite;
        public Vector2[]    verts = new Vector2[4];
        public Vector2[]    uvs = new Vector2[4];
        public Color[]      cols = new Color[4];
        
        /// <summary>
        /// The UVs are ordered top-left, top-right, bottom-left, bottom-right. cols follows the
        /// same order, so slots 0 and 1 take topCol and slots 2 and 3 take bottomCol.
        /// </summary>
        public SCharacterInfo(char _character, Font _font, Color topCol, Color bottomCol) {
            character = _character;
            info = new CharacterInfo();
            // The out argument replaces the CharacterInfo made just above. The bool result of
            // GetCharacterInfo is not checked.
            _font.GetCharacterInfo(character, out info);
            
            verts[0] = Vector2.zero;
            verts[1] = Vector2.zero;
            verts[2] = Vector2.zero;
            verts[3] = Vector2.zero;
            
            uvs[0] = info.uvTopLeft;
            uvs[1] = info.uvTopRight;
            uvs[2] = info.uvBottomLeft;
            uvs[3] = info.uvBottomRight;

            cols[0] = topCol;
            cols[1] = topCol;
            cols[2] = bottomCol;
            cols[3] = bottomCol;
        }

        /// <summary>
        /// Leaves character and info at their defaults, and the four-entry arrays at zero.
        /// </summary>
        public SCharacterInfo(RenderableSprite _sprite) {
            sprite = _sprite;
        }
    }
}
