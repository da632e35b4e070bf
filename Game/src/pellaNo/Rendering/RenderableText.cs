/*
 * Builds and keeps a text mesh for one string, with one quad slot per source character.
 * ResetCharacters parses the string through ConsumeCharacter into the characters list, turning
 * control codes into colour changes or inline icon sprites, and creates a fresh mesh with its
 * index data. UpdateTextMesh then copies each character's vertices, colours and UVs into that
 * mesh, tinted by the object colour. Font, mesh filter and gradient colours are shared state, so
 * Initialize or ChangeFont sets the font before characters are built, and
 * gtFontRenderer.UpdateText is called after each rebuild with the layout settings.
 */
using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;
using System.Collections.Generic;

namespace pellaNo.Rendering
{
    public class RenderableText : gtSceneObject
    {
        #region Object Fields

        /// <summary>
        /// Optional sprite whose localPosition this text copies on every scene update (see
        /// UpdateScene).
        /// </summary>
        private LocalSprite spriteTextField;
        /// <summary>
        /// Alignment that UpdatePosition and ChangeFont pass to gtFontRenderer.UpdateText.
        /// </summary>
        private gtFontRenderer.TextAlign textAlign;
        private SceneCamera.Alignments anchor;

        /// <summary>
        /// One entry per drawn glyph or inline icon, in string order. Control-code characters
        /// produce no entry, so the count can be lower than the string length.
        /// </summary>
        List<SCharacterInfo> characters = new List<SCharacterInfo>();
        Vector2 textRealDimensions = Vector2.zero;
        Vector2 textDimensions = Vector2.zero;
        Vector2 textPosition;

        /// <summary>
        /// Gradient colours for the characters built next. Control codes change them during
        /// parsing, and ResetCharacters sets both back to white at the start of every rebuild.
        /// </summary>
        Color currTopCol = Color.white;
        Color currBottomCol = Color.white;
        /// <summary>
        /// Tint multiplied into every vertex colour in UpdateTextMesh.
        /// </summary>
        Color color = Color.white;
        bool flipped = false;
        bool updateLocalPosition = false;
        int fontSize;
        float maxWidth;
        float lineSpacing;
        Font font;
        MeshFilter textMeshFilter;

        /// <summary>
        /// Holds the string as last rebuilt, which may include inserted icon error text; ChangeFont
        /// parses it again.
        /// </summary>
        string currText = string.Empty;

        //Text render control codes

        public static readonly string kFontControlCode_Start         = "#^#";
        public static readonly string kFontControlCode_SetAllColors    = "SAC";
        public static readonly string kFontControlCode_SetTopColor    = "STC";
        public static readonly string kFontControlCode_SetBottomColor = "SBC";
        public static readonly string kFontControlCode_SetShadowColor = "SSC";
        public static readonly string kFontControlCode_RenderInlineIcon = "RII";
        #endregion

        #region Getters/Setters
        public override Vector2 Dimensions
        {
            get{ return textDimensions; }
            set{ textDimensions = value; }
        } 
        
        public override Color Colour
        {
            get{ return color; }
            set{ color = value; }
        }

        public List<SCharacterInfo> Characters  
        {
            get{ return characters; }
            set{ characters = value; }
        }

        public gtFontRenderer.TextAlign TextAlign  
        {
            get{ return textAlign; }
            set{ textAlign = value; }
        }

        public SceneCamera.Alignments TextAnchor 
        {
            get{ return anchor; }
            set{ anchor = value; }
        }

        public Vector2 RealDimensions
        {
            get{ return textRealDimensions; }
            set{ textRealDimensions = value; }
        }

        public Vector2 TextPosition 
        {
            get{ return textPosition; }
            set{ textPosition = value; }
        }

        public bool UpdateLocalPosition
        {
            get { return updateLocalPosition; }
            set { updateLocalPosition = value; }
        }

        public int FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        public float LineSpacing
        {
            get { return lineSpacing; }
            set { lineSpacing = value; }
        }

        public float MaxWidth
        {
            get { return maxWidth; }
            set { maxWidth = value; }
        }
        #endregion

        #region Methods
        public void Initialize(string text, SFont _font, Vector2 _pos, Color _color, SceneCamera.Alignments _anchor, gtFontRenderer.TextAlign _textAlign, float _maxWidth, float _lineSpacing, LocalSprite textFieldSprite = null)
        {
            // The font and size must be set before ResetCharacters, because ConsumeCharacter
            // builds each SCharacterInfo from this font.
            font                  = _font.font;
            fontSize              = _font.GetFontSize();
            GetComponent<Renderer>().sharedMaterial = font.material;
            // textMeshFilter must be assigned before ResetCharacters, which destroys and replaces
            // its mesh.
            textMeshFilter        = GetComponent<MeshFilter>();
            textPosition          = _pos;
            color                 = _color;
            anchor                = _anchor;
            
            ResetCharacters(text);
            spriteTextField   = textFieldSprite;

            // The alignment, maximum width and line spacing given to Initialize go only to this
            // call. This method does not store them in the textAlign, maxWidth and lineSpacing
            // fields, which UpdatePosition and ChangeFont read.
            gtFontRenderer.UpdateText(this, textPosition, color, anchor, _textAlign, _maxWidth, _lineSpacing);
        }

        public void UpdatePosition(Vector3 pos)
        {
            // The new position goes only to the renderer; textPosition is not changed, so a later
            // ChangeFont lays the text out at the stored position.
            gtFontRenderer.UpdateText(this, pos, color, anchor, textAlign, maxWidth, lineSpacing);
        }

        public void ChangeFont(SFont _font)
        {
            font = _font.font;
            fontSize = _font.GetFontSize();
            GetComponent<Renderer>().sharedMaterial = font.material;
            // Rebuilds from currText, so colour codes and icons in it are parsed again with the
            // new font and inline icons are recreated.
            ResetCharacters(currText);
            gtFontRenderer.UpdateText(this, textPosition, color, anchor, textAlign, maxWidth, lineSpacing);
        }

        public void ResetCharacters(string text)
        {
            currTopCol      = Color.white;
            currBottomCol   = Color.white;

            // The object name shows the text. Names over 30 characters are cut to 26 plus "...",
            // 29 in all; with the 6-character "(Text)" prefix this happens once the text is longer
            // than 24 characters.
            this.gameObject.name = "(Text)" + text;
            if(this.gameObject.name.Length > 30)
            {
                this.gameObject.name = this.gameObject.name.Remove(26);
                this.gameObject.name += "...";
            }

            List<int> tris = new List<int>();
            
            // Destroy the existing mesh
            if(textMeshFilter.mesh)
            {
                // Meshes made with new Mesh stay alive until destroyed, so each rebuild releases
                // the previous one before a new one is assigned below.
                Destroy(textMeshFilter.mesh);
            }

            //Destroy any sprites stored inline
            for( int ii = 0; ii < characters.Count; ii++)
            {
                // Inline icons are separate game objects created by this text. They are destroyed
                // before characters.Clear drops the only references held here.
                if(characters[ii].sprite != null)
                {
                    DestroyObject(characters[ii].sprite.gameObject);
                }
            }
            
            //Create the characters
            int curPos = 0;
            characters.Clear();
            
            while(curPos < text.Length)
            {
                SCharacterInfo chInfo;
                // text is passed by ref because an icon that can't be found rewrites the string in
                // place. The loop continues from the returned index and skips null entries, which
                // come from control codes that yield no visible character.
                curPos = ConsumeCharacter(ref text, curPos, out chInfo);
                if(chInfo != null)
                {
                    characters.Add(chInfo);
                }
                
            }

            textMeshFilter.mesh = new Mesh();
            // The mesh is marked dynamic only when a game manager exists and its renderer is not
            // D3D11; otherwise it keeps default usage.
            if( gtGameManager.instance && 
                gtGameManager.instance.CurrentRenderer != gtGameManager.GfxDeviceRenderer.kGfxRendererD3D11)
            {
                textMeshFilter.mesh.MarkDynamic();
            }
            // Buffers are sized from the string as it stands after parsing, four vertices for
            // every character, control-code characters included. Each non-null entry consumes at
            // least one character, so entries never outnumber the quad slots; unused slots keep
            // their default zero values.
            textMeshFilter.mesh.vertices    = new Vector3[4*text.Length];
            textMeshFilter.mesh.colors      = new Color[4*text.Length];
            textMeshFilter.mesh.uv          = new Vector2[4*text.Length];
            
            for(int ii = 0; ii < text.Length; ii++)
            {
                // Each quad uses two triangles, (0,2,1) and (2,3,1), relative to its first vertex.
                // For the second character (ii = 1) that gives indices 4,6,5 and 6,7,5.
                tris.Add(0 + ii*4);
                tris.Add(2 + ii*4);
                tris.Add(1 + ii*4);
                tris.Add(2 + ii*4);
                tris.Add(3 + ii*4);
                tris.Add(1 + ii*4);
            }
            
            // Triangles are set after the vertex array so every index refers to an existing
            // vertex. UpdateTextMesh only rewrites vertices, colours and UVs, so this index layout
            // stays in place.
            textMeshFilter.mesh.triangles   = tris.ToArray();
            textMeshFilter.mesh.Optimize();
            textMeshFilter.mesh.RecalculateBounds();
            textMeshFilter.mesh.RecalculateNormals();
            
            currText = text;
        }

        public string GetCurrentText()
        {
            return currText;
        }

        public void AttachToMarker(pellaNo.Objects.Marker marker, bool useMarkerSortLayer = false, int sortOrderOffset = 0, bool useMarkerObjectLayer = false, bool useLocalTransform = false)
        {
            base.AttachToMarker(marker, useMarkerSortLayer, sortOrderOffset, useMarkerObjectLayer);

            // Beyond the base attach, this records whether the text should follow its marker by
            // local transform. DetachFromMarker and DetachFromParent clear the flag.
            updateLocalPosition = useLocalTransform;
        }

        public void AttachToParent(Transform parent, bool useParentSortLayer = false, int sortOrderOffset = 0, bool useParentObjectLayer = false, bool useLocalTransform = false)
        {
            base.AttachToParent( parent, useParentSortLayer, sortOrderOffset, useParentObjectLayer);

            updateLocalPosition = useLocalTransform;
        }

        public override void DetachFromMarker ()
        {
            base.DetachFromMarker();
            
            updateLocalPosition = false;
        }

        public void DetachFromParent()
        {
            // Only unparents; unlike DetachFromMarker it calls no base detach.
            transform.parent = null;

            updateLocalPosition = false;
        }
        
        /// <summary>
        /// Flips the sprite across x-axis
        /// </summary>
        public void FlipSprite()
        {
            flipped = !flipped;
            UpdateTextMesh();
        }
        
        /// <summary>
        /// Make the sprite visible
        /// </summary>
        public void ShowSprite()
        {
            if(gameObject.activeSelf == false)
            {
                gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Make the sprite invisible
        /// </summary>
        public void HideSprite()
        {
            if(gameObject.activeSelf == true)
            {
                gameObject.SetActive(false);
            }
        }
        
        public void UpdateColour(Color newColour)
        {
            // The new tint takes effect through UpdateTextMesh; the characters list is not
            // rebuilt.
            color = newColour;

            UpdateTextMesh();
        }

        public override void SceneObjectDestroyed()
        {
            // Unregisters from the font renderer before the base teardown runs.
            gtFontRenderer.RemoveRenderableText(this);
            
            base.SceneObjectDestroyed();
        }

        public void UpdateTextMesh()
        {
            
            // Unity returns copies of mesh arrays, so they are filled here and assigned back
            // below. Without the reassignment the mesh would not change.
            Vector3[] verts = textMeshFilter.mesh.vertices;
            Color[] cols    = textMeshFilter.mesh.colors;
            Vector2[] uvs   = textMeshFilter.mesh.uv;
            
            int meshIndex = 0;
            for(int ii = 0; ii < characters.Count; ii++)
            {
                SCharacterInfo c = characters[ii];
                // meshIndex runs across all characters, so character ii's vertices follow right
                // after those of the previous character. An inline icon contributes as many
                // vertices as its SCharacterInfo holds.
                for( int jj = 0; jj < c.verts.Length; jj++)
                {
                    Vector2 v = c.verts[jj];
                    verts[meshIndex] = new Vector3(v.x, v.y, 0);
                    // Colour multiplication is per component, so a white tint leaves each
                    // character's own colour as it is, and alpha in the tint fades the whole text.
                    cols[meshIndex] = color*c.cols[jj];
                    uvs[meshIndex] = c.uvs[jj];
                    meshIndex++;
                }
            }
            
            textMeshFilter.mesh.vertices    = verts;
            textMeshFilter.mesh.colors      = cols;
            textMeshFilter.mesh.uv          = uvs;
            // Bounds are recalculated because vertex positions changed; normals stay as computed
            // in ResetCharacters.
            textMeshFilter.mesh.RecalculateBounds();

        }
        #endregion
        
        #region Private Methods
        protected override void UpdateScene()
        {
            if(spriteTextField != null)
            {
                // Runs on each scene update and keeps the text at the same local position as the
                // attached field sprite.
                transform.localPosition = spriteTextField.localPosition;
            }
        }         
        
        protected override void DrawDebug () 
        {
            if(IsVisible == false)
            {
                return;
            }

            Rect bounds = TouchArea;
            // A TouchArea with all four edges at zero counts as unset, so nothing is drawn.
            if(bounds.xMin == 0 && bounds.yMin == 0 && bounds.xMax == 0 && bounds.yMax == 0)
            {
                return;
            }

            Gizmos.color = gtSceneObject.kTextColour;
            gtHelpers.DrawDebugRectangle(bounds);
        }
        
        //Splits string into characters, sets new color info, and draws inline sprites
        //Returns index into string after the last character that was consumed
        int ConsumeCharacter(ref string charString, int curPos, out SCharacterInfo characterInfo)
        {
            // At or past the end it returns null with curPos unchanged, so the caller's loop
            // condition ends the parse.
            if(curPos >= charString.Length)
            {
                characterInfo = null;
                return curPos;
            }

            // The start marker must be followed by one of the known three-letter codes. With an
            // unknown code only the three marker characters are skipped, and the next character is
            // drawn as text.
            if(string.Compare(charString, curPos, kFontControlCode_Start, 0 ,kFontControlCode_Start.Length) == 0)
            {
                int newPos = curPos + kFontControlCode_Start.Length;
                if(string.Compare(charString, newPos, kFontControlCode_RenderInlineIcon, 0, kFontControlCode_RenderInlineIcon.Length) == 0)
                {
                    newPos += kFontControlCode_RenderInlineIcon.Length;

                    //Find terminating space index and get string representing icon
                    int iconStrSize = 0;
                    // The icon name runs up to the next space or to the end of the string. For
                    // "#^#RIIcoin x" at curPos 0, newPos is 6 after the code, breakIndex is 10,
                    // the name is "coin" (4 characters) and the returned index is 11, past the
                    // space, so "x" is drawn next.
                    int breakIndex = charString.IndexOf(' ', newPos);
                    if(breakIndex < 0)
                    {
                        breakIndex = charString.Length;
                    }
                    iconStrSize = breakIndex - newPos;
                    
                    char[] iconStr = new char[iconStrSize];
                    charString.CopyTo(newPos, iconStr, 0, iconStrSize);

                    //Find Sprite by icon name
                    string name = new string(iconStr);
                    characterInfo = null;

                    // Icons are looked up by name in the atlas named "uiAtlas".
                    SSpriteInfo iconInfo = AtlasManager.GetAtlasByName( "uiAtlas").GetSpriteByName(name);
                    if(iconInfo == null)
                    {
                        // Example: for "#^#RIIabc d" with no sprite "abc", the six code characters
                        // are removed and the error prefix is inserted at curPos. The closing
                        // quote and "***" go after the 3-character name, leaving prefix + "abc" +
                        // "\"***" + " d". Parsing resumes at curPos, on the first character of the
                        // prefix.
                        string iconTxt = " ***Error. Couldn't load sprite: \"";
                        // The control code is removed, then error text is inserted before the name
                        // and a closing quote after it.
                        // Returning newPos makes the caller draw the message and the name as
                        // normal characters.
                        charString = charString.Remove(curPos, newPos - curPos);
                        newPos = curPos;
                        charString = charString.Insert(newPos, iconTxt);
                        charString = charString.Insert(newPos + iconStrSize + iconTxt.Length, "\"***");
                        return newPos;
                    }
                    
                    //Increase index in string
                    newPos += iconStrSize + 1;

                    //Create sprite in place
                    RenderableSprite icon = gtSpriteRenderer.CreateSingleSprite(iconInfo, Vector2.zero, SceneCamera.Alignments.MIDDLE_LEFT, 
                                                                                Color.white, AtlasManager.GetAtlasByName("uiAtlas"), 1.0f, ("Icon: " + name), 
                                                                                transform);
                    // The icon is created as a child of this text and attached with the parent's
                    // sort and object layers. Its SCharacterInfo is built from the sprite instead
                    // of a font glyph.
                    icon.AttachToParent(transform, true, 0, true);

                    if(icon)
                    {
                        characterInfo = new SCharacterInfo(icon);
                    }
                    return newPos;
                }
                else if(string.Compare(charString, newPos, kFontControlCode_SetTopColor, 0, kFontControlCode_SetTopColor.Length) == 0)
                {
                    newPos += kFontControlCode_SetTopColor.Length;
                    string numString = string.Empty;

                    int ii = 0;
                    for(; ii < 8; ii++)
                    {
                        // Collects the next eight characters, or fewer if the string ends first,
                        // and passes them to gtHelpers.Colour_FromHexString. For "#^#STC" at index
                        // 0, then eight colour characters and "A", the colour is read from indices
                        // 6 to 13, and "A" at 14 is drawn with the new top colour.
                        if(newPos+ii < charString.Length)
                        {
                            numString += charString[newPos+ii];
                        }
                    }
                    
                    if(ii == 8)
                    {
                        currTopCol = gtHelpers.Colour_FromHexString(numString);
                        newPos += 8;
                    }
                }
                else if(string.Compare(charString, newPos, kFontControlCode_SetBottomColor, 0, kFontControlCode_SetBottomColor.Length) == 0)
                {
                    newPos += kFontControlCode_SetBottomColor.Length;
                    string numString = string.Empty;
                    
                    int ii = 0;
                    for(; ii < 8; ii++)
                    {
                        if(newPos+ii < charString.Length)
                        {
                            numString += charString[newPos+ii];
                        }
                    }
                    
                    if(ii == 8)
                    {
                        currBottomCol = gtHelpers.Colour_FromHexString(numString);
                        newPos += 8;
                    }
                }
                else if(string.Compare(charString, newPos, kFontControlCode_SetAllColors, 0, kFontControlCode_SetAllColors.Length) == 0)
                {
                    newPos += kFontControlCode_SetAllColors.Length;
                    string numString = string.Empty;
                    
                    int ii = 0;
                    for(; ii < 8; ii++)
                    {
                        if(newPos+ii < charString.Length)
                        {
                            numString += charString[newPos+ii];
                        }
                    }
                    
                    if(ii == 8)
                    {
                        currTopCol = gtHelpers.Colour_FromHexString(numString);
                        // Sets both gradient ends to one colour, so the characters that follow
                        // have no vertical gradient.
                        currBottomCol = currTopCol;
                        newPos += 8;
                    }
                }
                else if(string.Compare(charString, newPos, kFontControlCode_SetShadowColor, 0, kFontControlCode_SetShadowColor.Length) == 0)
                {
                    newPos += kFontControlCode_SetShadowColor.Length;
                    string numString = string.Empty;
                    
                    int ii = 0;
                    for(; ii < 8; ii++)
                    {
                        if(newPos+ii < charString.Length)
                        {
                            numString += charString[newPos+ii];
                        }
                    }
                    if(ii == 8)
                    {
                        // The eight characters after SSC are skipped; this code changes no colour
                        // field.
                        newPos += 8;
                    }
                }

                // A code that reaches or runs past the end of the string gives no character. The
                // caller's loop then stops, because curPos is at or past the length.
                if(newPos >= charString.Length)
                {
                    characterInfo = null;
                    return newPos;
                }

                //Update text position to the index after control code    
                curPos = newPos;
            }
            
            // The character right after a colour code is consumed in the same call with the
            // colours just set, so the return is one past it.
            characterInfo = new SCharacterInfo(charString[curPos], font, currTopCol, currBottomCol);
            return curPos+1;
        }
        #endregion
    }
}
