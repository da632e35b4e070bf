/*
 * Builds sprite GameObjects from texture-atlas entries and lays out their quads as a single
 * sprite, a strip of three pieces that stretches sideways, or a box of nine pieces that stretches
 * both ways. Each Create method stores the source info in a TextureAtlas and makes a GameObject
 * carrying the RenderableSprite type plus a MeshFilter and MeshRenderer through
 * CreateNewRenderSprite. It then takes a reference on the stored sprite, copies its pieces into
 * the sprite's LocalSprite array with AddSpriteToRenderer and assigns the atlas material.
 * UpdateSprite must follow that copy, since it indexes Sprites by piece; it computes each quad's
 * corners around the anchor and then calls OnUpdateSprite and RenderSprite. The component itself
 * only keeps one static instance.
 */
using System.Runtime.CompilerServices;
using pellaNo.Objects;

namespace pellaNo.Rendering {
/// <summary>
/// A MonoBehaviour only so that one instance can exist in the scene; every creation and layout
/// method is static and runs without it.
/// </summary>
public class gtSpriteRenderer : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Set by the first instance to run Awake; later copies destroy their GameObject and leave this
    /// pointing at the first.
    /// </summary>
    public static gtSpriteRenderer instance;

    /////////////////////////////////////////////////////////////////
    // Static Methods

    public enum gtNinePatchComponent {
        /// <summary>
        /// Members follow the row-by-row order UpdateSprite uses for a nine patch's Sprites, top
        /// row first, so each value matches a Sprites index and kNinePatch_Count equals the 9
        /// pieces the nine-patch creators pass to AddSpriteToRenderer.
        /// </summary>
        kNinePatch_TopLeftPatch, kNinePatch_TopPatch, kNinePatch_TopRightPatch,
        kNinePatch_LeftPatch, kNinePatch_MiddlePatch, kNinePatch_RightPatch,
        kNinePatch_BottomLeftPatch, kNinePatch_BottomPatch, kNinePatch_BottomRightPatch,
        kNinePatch_Count
    };

    public enum gtThreePatchComponent {
        /// <summary>
        /// Values match the Sprites indices of a three patch: 0 left cap, 1 stretched middle, 2
        /// right cap; kThreePatch_Count equals the 3 pieces passed to AddSpriteToRenderer.
        /// </summary>
        kThreePatch_LeftPatch, kThreePatch_MidPatch, kThreePatch_RightPatch,
        kThreePatch_Count
    };

    /// <summary>
    /// Indexes the four column edges UpdateSprite builds, left to right: outer left, inner edge of
    /// the left pieces, inner edge of the right pieces, outer right.
    /// </summary>
    private enum xPointEnum {
        kXPoint_Left, kXPoint_MidLeft, kXPoint_MidRight, kXPoint_Right
    };
    /// <summary>
    /// Indexes the four row edges of a nine patch from the top down: outer top, bottom of the top
    /// row, top of the bottom row, outer bottom; the y values fall along this list.
    /// </summary>
    private enum yPointEnum {
        kYPoint_Top, kYPoint_MidTop, kYPoint_MidBottom, kYPoint_Bottom
    };

    /// <summary>
    /// A null or already destroyed sprite fails Unity's object truth test and returns at once;
    /// otherwise the whole GameObject is destroyed, which Unity carries out at the end of the
    /// current frame rather than immediately.
    /// </summary>
    public static void RemoveRenderableSprite(RenderableSprite sprite) {
        if (!sprite)
            return;

        if (sprite.gameObject) {
            UnityEngine.Object.Destroy(sprite.gameObject);
        }
    }
        
    /// <summary>
    /// Here dims is the size of the stretched middle only: UpdateSprite adds both cap widths to
    /// dims.x and replaces dims.y with the left cap's height, so dims (50, 0) with caps 10 and 12
    /// wide and 20 tall gives a strip 72 by 20. The atlas is resolved by name here and again inside
    /// the string overload of CreateNewRenderSprite, which also records the name on the sprite.
    /// </summary>
    public static RenderableSprite CreateThreePatch(ThreePatch threePatch, UnityEngine.Vector2 pos, Objects.SceneCamera.Alignments anchor,
        UnityEngine.Vector2 dims, UnityEngine.Color colour, string atlas, float spriteScaleFactor = 1.0f,
        string _name = "ThreePatch", UnityEngine.Transform parent = null,
        Marker marker = null, bool useParentSortLayer = false, int sortOrderOffset = 0,
        bool useParentObjectLayer = false, bool useLocalTransform = false) {
        TextureAtlas atlasRef = Manager.AtlasManager.GetAtlasByName(atlas);
        // The StoredSprite returned by StoreNewSprite, not the instance passed in, is what the
        // sprite keeps and reads its pieces from.
        StoredSprite storedSprite = atlasRef.StoreNewSprite(new StoredSprite(threePatch), null);
        RenderableSprite sprite = CreateNewRenderSprite<RenderableSprite>(_name, pos, anchor, colour, atlas, RenderableSprite.SpriteTypes.THREE_PATCH, parent,
            marker, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);

        sprite.StoredSpriteRef = storedSprite;
        // Registers this sprite as one more holder of the stored entry.
        storedSprite.AddReference();
        // Copies the first three entries of storedSprite.sprites as left, middle and right pieces;
        // fewer than three throws IndexOutOfRangeException. Sprites must be filled before
        // UpdateSprite below, which reads pieces 0 to 2.
        AddSpriteToRenderer(3, storedSprite.sprites, sprite);
        // sharedMaterial assigns the atlas's own material without making a copy, so every sprite
        // from this atlas draws with one material and a change to it shows on all of them.
        sprite.GetComponent<UnityEngine.Renderer>().sharedMaterial = atlasRef.AtlasMaterial;
        // Raised before UpdateSprite because UpdateSprite finishes with RenderSprite, so the flag
        // is already set on that first render.
        sprite.UpdateUVsFlag = true;
        UpdateSprite(sprite, pos, dims, colour, anchor);
        return sprite;
    }

    /// <summary>
    /// Same steps as the string overload with the atlas already resolved; the TextureAtlas overload
    /// of CreateNewRenderSprite it calls sets CurrentAtlas but not the sprite's atlas name field.
    /// </summary>
    public static RenderableSprite CreateThreePatch(ThreePatch threePatch, UnityEngine.Vector2 pos, Objects.SceneCamera.Alignments anchor,
        UnityEngine.Vector2 dims, UnityEngine.Color colour, TextureAtlas atlas, float spriteScaleFactor = 1.0f,
        string _name = "ThreePatch", UnityEngine.Transform parent = null,
        Marker marker = null, bool useParentSortLayer = false, int sortOrderOffset = 0,
        bool useParentObjectLayer = false, bool useLocalTransform = false)
    { 
        StoredSprite storedSprite = atlas.StoreNewSprite(new StoredSprite(threePatch), null);
        RenderableSprite sprite = CreateNewRenderSprite<RenderableSprite>(_name, pos, anchor, colour, atlas, RenderableSprite.SpriteTypes.THREE_PATCH, parent,
            marker, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);

        sprite.StoredSpriteRef = storedSprite;
        storedSprite.AddReference();
        AddSpriteToRenderer(3, storedSprite.sprites, sprite);
        sprite.GetComponent<UnityEngine.Renderer>().sharedMaterial = atlas.AtlasMaterial;
        sprite.UpdateUVsFlag = true;
        UpdateSprite(sprite, pos, dims, colour, anchor);
        return sprite;
    }

    /// <summary>
    /// Resolves the atlas by name and hands every other argument unchanged to the TextureAtlas
    /// overload below.
    /// </summary>
    public static T CreateGenericNinePatch<T>(NinePatch ninePatch, 
        UnityEngine.Vector2 pos, Objects.SceneCamera.Alignments anchor,
        UnityEngine.Vector2 dims, UnityEngine.Color colour, string atlas, float spriteScaleFactor = 1.0f,
        string _name = "NinePatch",
        UnityEngine.Transform parent = null, Marker marker = null, bool useParentSortLayer = false,
        int sortOrderOffset = 0, bool useParentObjectLayer = false, bool useLocalTransform = false)
        where T : RenderableSprite {

        return CreateGenericNinePatch<T>(ninePatch, pos, anchor, dims, colour, Manager.AtlasManager.GetAtlasByName(atlas), spriteScaleFactor, _name, parent, marker, useParentSortLayer, sortOrderOffset,
                useParentObjectLayer, useLocalTransform);
    }
    /// <summary>
    /// Core nine-patch builder; T lets callers obtain a RenderableSprite subclass, which
    /// CreateNewRenderSprite adds as the component. dims is the size of the stretched centre:
    /// UpdateSprite adds the top corners' widths and the top-left and bottom-left heights, so dims
    /// (100, 40) with 8-unit top corners and a bottom-left corner 6 tall becomes a box 116 by 54.
    /// </summary>
    public static T CreateGenericNinePatch<T>(NinePatch ninePatch, 
        UnityEngine.Vector2 pos, Objects.SceneCamera.Alignments anchor,
        UnityEngine.Vector2 dims, UnityEngine.Color colour, TextureAtlas atlas, float spriteScaleFactor = 1.0f,
        string _name  = "NinePatch",
        UnityEngine.Transform parent = null, Marker marker = null, bool useParentSortLayer = false,
        int sortOrderOffset = 0, bool useParentObjectLayer = false, bool useLocalTransform = false)
        where T : RenderableSprite
    {
        var atlasRef = atlas;
        StoredSprite storedSprite = atlasRef.StoreNewSprite(new StoredSprite(ninePatch), null);
        T sprite = CreateNewRenderSprite<T>(_name, pos, anchor, colour, atlas, RenderableSprite.SpriteTypes.NINE_PATCH, parent,
            marker, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);

        sprite.StoredSpriteRef = storedSprite;
        storedSprite.AddReference();
        // Nine pieces, read row by row from storedSprite.sprites, must exist; UpdateSprite indexes
        // Sprites 0 to 8.
        AddSpriteToRenderer(9, storedSprite.sprites, sprite);
        sprite.GetComponent<UnityEngine.Renderer>().sharedMaterial = atlasRef.AtlasMaterial;

        sprite.UpdateUVsFlag = true;
        UpdateSprite(sprite, pos, dims, colour, anchor);
        return sprite;
    }

    /// <summary>
    /// Resolves the atlas by name here and builds a plain RenderableSprite through
    /// CreateGenericNinePatch; that path reaches the TextureAtlas overload of
    /// CreateNewRenderSprite, so the sprite's atlas name field stays unset, as on every nine-patch
    /// path.
    /// </summary>
    public static RenderableSprite CreateNinePatch(NinePatch ninePatch,
        UnityEngine.Vector2 pos, Objects.SceneCamera.Alignments anchor,
        UnityEngine.Vector2 dims, UnityEngine.Color colour, string atlas, float spriteScaleFactor = 1.0f,
        string _name = "NinePatch", UnityEngine.Transform parent = null, Marker marker = null,
        bool useParentSortLayer = false, int sortOrderOffset = 0, bool useParentObjectLayer = false,  bool useLocalTransform = false) {

        return CreateGenericNinePatch<RenderableSprite>(ninePatch, pos, anchor, dims, colour, Manager.AtlasManager.GetAtlasByName(atlas), spriteScaleFactor, _name, parent,
            marker, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);
    }
    /// <summary>
    /// Passes everything straight to CreateGenericNinePatch with RenderableSprite as the type.
    /// </summary>
    public static RenderableSprite CreateNinePatch(NinePatch ninePatch,
        UnityEngine.Vector2 pos, Objects.SceneCamera.Alignments anchor,
        UnityEngine.Vector2 dims, UnityEngine.Color colour, TextureAtlas atlas, float spriteScaleFactor = 1.0f,
        string _name = "NinePatch", UnityEngine.Transform parent = null, Marker marker = null,
        bool useParentSortLayer = false, int sortOrderOffset = 0, bool useParentObjectLayer = false, bool useLocalTransform = false) {
        
        return CreateGenericNinePatch<RenderableSprite>(ninePatch, pos, anchor, dims, colour, atlas, spriteScaleFactor, _name, parent, marker, useParentSortLayer, sortOrderOffset,
            useParentObjectLayer, useLocalTransform);
    }

    /// <summary>
    /// Single-sprite builder with a caller-chosen RenderableSprite subclass. Only the first stored
    /// piece is used, and the size comes from that piece's own width and height; the Vector2.one
    /// passed to UpdateSprite only ends up in RealDimensions.
    /// </summary>
    public static T CreateGeneric<T>(SSpriteInfo sprite, UnityEngine.Vector2 pos, Objects.SceneCamera.Alignments anchor, UnityEngine.Color colour, TextureAtlas atlas, float spriteScaleFactor = 1.0f, string _name = "SingleSprite"
        , UnityEngine.Transform parent = null, Marker marker = null, bool useParentSortLayer = false, int sortOrderOffset = 0, bool useParentObjectLayer = false, bool useLocalTransform = false)
        where T : RenderableSprite
    {

        StoredSprite storedSprite = atlas.StoreNewSprite(new StoredSprite(sprite), null);

        T spriteRef = CreateNewRenderSprite<T>(_name, pos, anchor, colour, atlas, RenderableSprite.SpriteTypes.SINGLE, parent,
            marker, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);

        spriteRef.StoredSpriteRef = storedSprite;
        storedSprite.AddReference();
        // Builds a one-element Sprites array from piece 0 of the stored entry.
        AddSpriteToRenderer(storedSprite.sprites[0], spriteRef);
        spriteRef.GetComponent<UnityEngine.Renderer>().sharedMaterial = atlas.AtlasMaterial;
        spriteRef.UpdateUVsFlag = true;
        UpdateSprite(spriteRef, pos, UnityEngine.Vector2.one, colour, anchor);
        return spriteRef;
    }
    /// <summary>
    /// Resolves the atlas by name and also passes the name on, so the sprite records it next to the
    /// resolved CurrentAtlas.
    /// </summary>
    public static RenderableSprite CreateSingleSprite(SSpriteInfo sprite, UnityEngine.Vector2 pos, Objects.SceneCamera.Alignments anchor, UnityEngine.Color colour, string atlas, float spriteScaleFactor = 1.0f, string _name = "SingleSprite"
        , UnityEngine.Transform parent = null, Marker marker = null, bool useParentSortLayer = false, int sortOrderOffset = 0, bool useParentObjectLayer = false, bool useLocalTransform = false) {

        TextureAtlas atlasRef = Manager.AtlasManager.GetAtlasByName(atlas);
        StoredSprite storedSprite = atlasRef.StoreNewSprite(new StoredSprite(sprite), null);

        RenderableSprite spriteRef = CreateNewRenderSprite<RenderableSprite>(_name, pos, anchor, colour, atlas, RenderableSprite.SpriteTypes.SINGLE, parent,
            marker, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);

        spriteRef.StoredSpriteRef = storedSprite;
        storedSprite.AddReference();
        AddSpriteToRenderer(storedSprite.sprites[0], spriteRef);
        spriteRef.GetComponent<UnityEngine.Renderer>().sharedMaterial = atlasRef.AtlasMaterial;
        spriteRef.UpdateUVsFlag = true;
        UpdateSprite(spriteRef, pos, UnityEngine.Vector2.one, colour, anchor);
        return spriteRef;
    }
    /// <summary>
    /// Same as the overload above with the atlas already resolved; the sprite's atlas name field is
    /// left unset.
    /// </summary>
    public static RenderableSprite CreateSingleSprite(SSpriteInfo sprite, UnityEngine.Vector2 pos, Objects.SceneCamera.Alignments anchor, UnityEngine.Color colour, TextureAtlas atlas, float spriteScaleFactor = 1.0f, string _name = "SingleSprite"
        , UnityEngine.Transform parent = null, Marker marker = null, bool useParentSortLayer = false, int sortOrderOffset = 0, bool useParentObjectLayer = false, bool useLocalTransform = false) {

        StoredSprite storedSprite = atlas.StoreNewSprite(new StoredSprite(sprite), null);

        RenderableSprite spriteRef = CreateNewRenderSprite<RenderableSprite>(_name, pos, anchor, colour, atlas, RenderableSprite.SpriteTypes.SINGLE, parent,
            marker, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);

        spriteRef.StoredSpriteRef = storedSprite;
        storedSprite.AddReference();
        AddSpriteToRenderer(storedSprite.sprites[0], spriteRef);
        spriteRef.GetComponent<UnityEngine.Renderer>().sharedMaterial = atlas.AtlasMaterial;
        spriteRef.UpdateUVsFlag = true;
        UpdateSprite(spriteRef, pos, UnityEngine.Vector2.one, colour, anchor);
        return spriteRef;
    }

    /// <summary>
    /// Makes the bare GameObject every creator starts from: T, MeshFilter and MeshRenderer are
    /// added at construction, then Initialize fixes the sprite type before colour, position, anchor
    /// and atlas are set. A non-null marker wins over parent; parent goes through Unity's truth
    /// test, so a destroyed Transform counts as none. Position is set in world space before
    /// attaching, and the scale is reset to one afterwards whatever the attach step left.
    /// </summary>
    public static T CreateNewRenderSprite<T>(string spriteName, UnityEngine.Vector2 pos, Objects.SceneCamera.Alignments anchor,
        UnityEngine.Color color, string atlas, RenderableSprite.SpriteTypes spriteType,
        UnityEngine.Transform parent = null, Marker marker = null, bool useParentSortLayer = false,
        int sortOrderOffset = 0, bool useParentObjectLayer = false, bool useLocalTransform = false)
        where T : RenderableSprite {
        
        UnityEngine.GameObject newGameObject = new UnityEngine.GameObject(spriteName, typeof(T), typeof(UnityEngine.MeshFilter), typeof(UnityEngine.MeshRenderer));
        T spriteRef = newGameObject.GetComponent<T>();
        spriteRef.Initialize(spriteType);
        spriteRef.Colour = color;
        spriteRef.transform.position = pos;
        spriteRef.SpriteAnchor = anchor;
        spriteRef.atlas = atlas;
        // Stores both the name and the atlas it resolves to; the name is looked up here even when
        // a caller already looked it up.
        spriteRef.CurrentAtlas = Manager.AtlasManager.GetAtlasByName(atlas);
        if (marker != null) {
            spriteRef.AttachToMarker(marker, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);
        }
        else if (parent) {
            spriteRef.AttachToParent(parent, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);
        }
        spriteRef.transform.localScale = UnityEngine.Vector3.one;

        return spriteRef;
    }
    /// <summary>
    /// Same as the string overload except that the atlas arrives resolved and the sprite's atlas
    /// name field is not set.
    /// </summary>
    public static T CreateNewRenderSprite<T>(string spriteName, UnityEngine.Vector2 pos, Objects.SceneCamera.Alignments anchor,
        UnityEngine.Color color, TextureAtlas atlas, RenderableSprite.SpriteTypes spriteType, 
        UnityEngine.Transform parent = null, Marker marker = null, bool useParentSortLayer = false,
        int sortOrderOffset = 0, bool useParentObjectLayer = false, bool useLocalTransform = false) where T : RenderableSprite {

        UnityEngine.GameObject newGameObject = new UnityEngine.GameObject(spriteName, typeof(T), typeof(UnityEngine.MeshFilter), typeof(UnityEngine.MeshRenderer));
        T spriteRef = newGameObject.GetComponent<T>();
        spriteRef.Initialize(spriteType);
        spriteRef.transform.position = pos;
        spriteRef.Colour = color;
        spriteRef.SpriteAnchor = anchor;
        spriteRef.CurrentAtlas = atlas;
        if (marker != null) {
            spriteRef.AttachToMarker(marker, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);
        }
        else if (parent) {
            spriteRef.AttachToParent(parent, useParentSortLayer, sortOrderOffset, useParentObjectLayer, useLocalTransform);
        }
        spriteRef.transform.localScale = UnityEngine.Vector3.one;

        return spriteRef;
   }
    /// <summary>
    /// Replaces any previous Sprites array with one LocalSprite named after the atlas entry and
    /// zeroes its four corners, so the quad is collapsed to a point until UpdateSprite places it.
    /// </summary>
    public static void AddSpriteToRenderer(SSpriteInfo sprite, RenderableSprite renderSprite) {
        renderSprite.Sprites = new LocalSprite[1];
        renderSprite.Sprites[0] = new LocalSprite(sprite, sprite.name);

        for (int j = 0; j < 4; j++) {
            renderSprite.Sprites[0].verts[j] = UnityEngine.Vector2.zero;
        }
    }
    /// <summary>
    /// Replaces Sprites with num new LocalSprites built from the first num entries, each with its
    /// four corners zeroed; sprites must hold at least num entries, and a num of 0 leaves an empty
    /// array.
    /// </summary>
    public static void AddSpriteToRenderer(int num, SSpriteInfo[] sprites, RenderableSprite renderSprite) {
        renderSprite.Sprites = new LocalSprite[num];
        for (int j = 0; j < num; j++) {
            renderSprite.Sprites[j] = new LocalSprite(sprites[j], sprites[j].name);
            for (int k = 0; k < 4; k++) {
                renderSprite.Sprites[j].verts[k] = UnityEngine.Vector2.zero;
            }
        }
    }

    /// <summary>
    /// Changes only the colour and re-renders; quad corners and bounds stay as the last
    /// UpdateSprite left them.
    /// </summary>
    public static void UpdateSpriteColour(RenderableSprite sprite, UnityEngine.Color color) {
        sprite.Colour = color;
        sprite.RenderSprite();
    }
    /// <summary>
    /// Reuses the sprite's stored UpdateLocalPosition, so a sprite keeps being placed in whichever
    /// space, local or world, it was last placed in.
    /// </summary>
    public static void UpdateSprite(RenderableSprite sprite, UnityEngine.Vector2 pos, UnityEngine.Vector2 dims, 
        UnityEngine.Color color, Objects.SceneCamera.Alignments anchor) {

        UpdateSprite(sprite, pos, dims, color, anchor, sprite.UpdateLocalPosition);
    }
    /// <summary>
    /// Lays out every piece's quad around the anchor and then renders. setLocalPos decides whether
    /// pos goes to the local or the world position and is stored for later calls. RealDimensions
    /// keeps dims as passed, because Vector2 is a value type and the growth below only changes this
    /// method's copy; Dimensions gets the grown size.
    /// </summary>
    public static void UpdateSprite(RenderableSprite sprite, UnityEngine.Vector2 pos, UnityEngine.Vector2 dims,
        UnityEngine.Color color, Objects.SceneCamera.Alignments anchor, bool setLocalPos) {
        
        sprite.Colour = color;
        sprite.SpriteAnchor = anchor;
        if(!setLocalPos) {
            sprite.transform.position = pos;
        } else {
            sprite.transform.localPosition = pos;
        }
        sprite.UpdateLocalPosition = setLocalPos;
        sprite.RealDimensions = dims;

        // An unknown sprite type falls through the default label into the single-sprite case.
        switch (sprite.SpriteType) {
        default:
        case Rendering.RenderableSprite.SpriteTypes.SINGLE: {
                var info = sprite.Sprites[0].sprite;
            // Used to update single sprites.
            LocalSprite localsprite = sprite.Sprites[0];
            // A piece with zero width or height is marked hidden.
            if (info.spriteWidth == 0 || info.spriteHeight == 0) {
                    localsprite.isVisible = false;
            }

            // Starts at the bottom-left corner of the sprite centred on the pivot; each anchor
            // then shifts it by half a size so that point of the sprite sits on the pivot. For a
            // 32 by 16 sprite, UPPER_LEFT moves (-16, -8) to (0, -16), giving a quad from (0, -16)
            // to (32, 0) whose top-left is the pivot. MIDDLE_CENTER and any unlisted alignment
            // keep it centred.
            var offset = new UnityEngine.Vector2(info.spriteWidth * -0.5f, info.spriteHeight * -0.5f);

            switch (anchor) {
                case Objects.SceneCamera.Alignments.UPPER_LEFT:
                    offset.x += info.spriteWidth * 0.5f;
                    offset.y -= info.spriteHeight * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.UPPER_CENTER:
                    offset.y -= info.spriteHeight * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.UPPER_RIGHT:
                    offset.x -= info.spriteWidth * 0.5f;
                    offset.y -= info.spriteHeight * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.MIDDLE_LEFT:
                    offset.x += info.spriteWidth * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.MIDDLE_RIGHT:
                    offset.x -= info.spriteWidth * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.LOWER_RIGHT:
                    offset.x -= info.spriteWidth * 0.5f;
                    offset.y += info.spriteHeight * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.LOWER_CENTER:
                    offset.y += info.spriteHeight * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.LOWER_LEFT:
                    offset.x += info.spriteWidth * 0.5f;
                    offset.y += info.spriteHeight * 0.5f;
                    break;

                default: break;
            }

            // Bounds are in the sprite's own space and use the same unrounded rectangle as the
            // four corners below.
            UnityEngine.Rect r = new UnityEngine.Rect();
            r.min = new UnityEngine.Vector2(offset.x, offset.y);
            r.max = new UnityEngine.Vector2(offset.x + info.spriteWidth, offset.y + info.spriteHeight);

            sprite.Bounds = r;

            // Top Left
            localsprite.verts[0].Set(offset.x, offset.y + info.spriteHeight);
            // Top Right
            localsprite.verts[1].Set(offset.x + info.spriteWidth, offset.y + info.spriteHeight);
            // Bottom Left
            localsprite.verts[2].Set(offset.x, offset.y);
            // Bottom Right
            localsprite.verts[3].Set(offset.x + info.spriteWidth, offset.y);

            // Dimensions is the atlas piece's own size, whatever dims was passed.
            sprite.Dimensions = new UnityEngine.Vector2(info.spriteWidth, info.spriteHeight);
                break;
        }
        // The strip stretches only sideways: both cap widths are added to the requested middle
        // width, and the height is the left cap's whatever dims.y held; the right cap's height is
        // not read.
        case Rendering.RenderableSprite.SpriteTypes.THREE_PATCH: {
            dims.x += sprite.Sprites[0].sprite.spriteWidth + sprite.Sprites[2].sprite.spriteWidth;
            dims.y = sprite.Sprites[0].sprite.spriteHeight;

            sprite.Dimensions = new UnityEngine.Vector2(dims.x, dims.y);

            // Top-left corner of a strip centred on the pivot; each anchor moves it so that anchor
            // point lands on the pivot. For a strip 72 by 20 it starts at (-36, 10); UPPER_LEFT
            // moves it to (0, 0), and LOWER_RIGHT to (-72, 20), which puts the bottom-right corner
            // on the pivot.
            UnityEngine.Vector2 upLeft = new UnityEngine.Vector2(dims.x * -0.5f, dims.y * 0.5f);
            switch (anchor) {
                case Objects.SceneCamera.Alignments.UPPER_LEFT:
                    upLeft.x += dims.x * 0.5f;
                    upLeft.y -= dims.y * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.UPPER_CENTER:
                    upLeft.y -=  dims.y * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.UPPER_RIGHT:
                    upLeft.x -= dims.x * 0.5f;
                    upLeft.y -= dims.y * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.MIDDLE_LEFT:
                    upLeft.x += dims.x * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.MIDDLE_RIGHT:
                    upLeft.x -= dims.x * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.LOWER_RIGHT:
                    upLeft.x -= dims.x * 0.5f;
                    upLeft.y += dims.y * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.LOWER_CENTER:
                    upLeft.y += dims.y * 0.5f;
                    break;

                case Objects.SceneCamera.Alignments.LOWER_LEFT:
                    upLeft.x += dims.x * 0.5f;
                    upLeft.y += dims.y * 0.5f;
                    break;

                default: break;
            }

            // Snap to position
            upLeft.x = UnityEngine.Mathf.Round(upLeft.x);
            upLeft.y = UnityEngine.Mathf.Round(upLeft.y);

            // Mathf.Round sends halves to the even integer, so an odd width of 73 gives upLeft.x
            // of -36.5, which rounds to -36, and the strip sits half a unit right of a true
            // centre. Rounding both the corner and the size keeps every edge on whole units.
            UnityEngine.Vector2 dimsRounded = new UnityEngine.Vector2(UnityEngine.Mathf.Round(dims.x), UnityEngine.Mathf.Round(dims.y));

            UnityEngine.Rect r = new UnityEngine.Rect();
        
            // Column edges: outer left, end of the left cap, start of the right cap, outer right.
            // With upLeft.x -36, width 72 and caps 10 and 12 they are -36, -26, 24, 36. They are
            // rounded again because cap widths need not be whole numbers.
            float[] x = {
                upLeft.x,
                upLeft.x + sprite.Sprites[0].sprite.spriteWidth,
                upLeft.x + dimsRounded.x - sprite.Sprites[2].sprite.spriteWidth,
                upLeft.x + dimsRounded.x
            };
            for (int i = 0; i < 4; i++) {
                x[i] = UnityEngine.Mathf.Round(x[i]);
            }

            // The upper anchors place Bounds from -Dimensions.y, which matches upLeft.y minus the
            // height because upLeft.y is 0 there; the other anchors use upLeft.y - dimsRounded.y.
            // Width and height are the unrounded Dimensions. Any other Alignments value leaves
            // Bounds as it was.
            switch(anchor) {
                case Objects.SceneCamera.Alignments.UPPER_LEFT:
                case Objects.SceneCamera.Alignments.UPPER_RIGHT:
                    sprite.Bounds = new UnityEngine.Rect(x[(int)xPointEnum.kXPoint_Left], -sprite.Dimensions.y,
                        sprite.Dimensions.x, sprite.Dimensions.y);
                break;
                case Objects.SceneCamera.Alignments.UPPER_CENTER:
                        sprite.Bounds = new UnityEngine.Rect(x[(int)xPointEnum.kXPoint_Left], -sprite.Dimensions.y,
                            sprite.Dimensions.x, sprite.Dimensions.y);
                break;
                case Objects.SceneCamera.Alignments.MIDDLE_LEFT:
                case Objects.SceneCamera.Alignments.MIDDLE_RIGHT:
                    sprite.Bounds = new UnityEngine.Rect(x[(int)xPointEnum.kXPoint_Left], upLeft.y - dimsRounded.y,
                        sprite.Dimensions.x, sprite.Dimensions.y);
                break;
                case Objects.SceneCamera.Alignments.MIDDLE_CENTER:
                        sprite.Bounds = new UnityEngine.Rect(x[(int)xPointEnum.kXPoint_Left], upLeft.y - dimsRounded.y,
                            sprite.Dimensions.x, sprite.Dimensions.y);
                break;
                case Objects.SceneCamera.Alignments.LOWER_LEFT:
                case Objects.SceneCamera.Alignments.LOWER_RIGHT:
                        sprite.Bounds = new UnityEngine.Rect(x[(int)xPointEnum.kXPoint_Left], upLeft.y - dimsRounded.y,
                            sprite.Dimensions.x, sprite.Dimensions.y);
                break;
                case Objects.SceneCamera.Alignments.LOWER_CENTER:
                        sprite.Bounds = new UnityEngine.Rect(x[(int)xPointEnum.kXPoint_Left], upLeft.y - dimsRounded.y,
                            sprite.Dimensions.x, sprite.Dimensions.y);
                break;
            default:
                break;
            }

            // Left cap: columns Left to MidLeft over the full rounded height; the caps' visibility
            // is not changed here.
            LocalSprite localsprite = sprite.Sprites[0];
            r.min = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_Left], upLeft.y - dimsRounded.y);
            r.max = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidLeft], upLeft.y);
            localsprite.verts[0].Set(r.min.x, r.max.y);//TL
            localsprite.verts[1].Set(r.max.x, r.max.y);//TR
            localsprite.verts[2].Set(r.min.x, r.min.y);//BL
            localsprite.verts[3].Set(r.max.x, r.min.y);//BR
        
            localsprite = sprite.Sprites[1];
            r.min = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidLeft], upLeft.y - dimsRounded.y);
            r.max = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidRight], upLeft.y);
            localsprite.verts[0].Set(r.min.x, r.max.y);
            localsprite.verts[1].Set(r.max.x, r.max.y);
            localsprite.verts[2].Set(r.min.x, r.min.y);
            localsprite.verts[3].Set(r.max.x, r.min.y);

            // The middle is hidden when its width is not positive, as when the requested middle
            // width is 0 and both inner edges coincide.
            if (r.min.x < r.max.x) {
                localsprite.isVisible = true;
            }
            else {
                localsprite.isVisible = false;
            }

            // Right cap: columns MidRight to Right over the full rounded height.
            localsprite = sprite.Sprites[2];
            r.min = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidRight], upLeft.y - dimsRounded.y);
            r.max = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_Right], upLeft.y);
            localsprite.verts[0].Set(r.min.x, r.max.y);
            localsprite.verts[1].Set(r.max.x, r.max.y);
            localsprite.verts[2].Set(r.min.x, r.min.y);
            localsprite.verts[3].Set(r.max.x, r.min.y);

            break;
        }
        // Width grows by the top-left and top-right widths, height by the top-left and bottom-left
        // heights; the sizes of the other edge and corner pieces do not affect the total.
        case Rendering.RenderableSprite.SpriteTypes.NINE_PATCH: {
            dims.x += sprite.Sprites[0].sprite.spriteWidth + sprite.Sprites[2].sprite.spriteWidth;
            dims.y += sprite.Sprites[0].sprite.spriteHeight + sprite.Sprites[6].sprite.spriteHeight;

            sprite.Dimensions = new UnityEngine.Vector2(dims.x, dims.y);

            // Same anchor shift as the three patch: the corner starts at the top-left of a box
            // centred on the pivot and moves so the chosen anchor point sits on the pivot; for a
            // box 116 by 54 it starts at (-58, 27).
            UnityEngine.Vector2 upLeft = new UnityEngine.Vector2(dims.x * -0.5f, dims.y * 0.5f);
            switch(anchor) {
                case Objects.SceneCamera.Alignments.UPPER_LEFT:
                    upLeft.x += dims.x * 0.5f;
                    upLeft.y -= dims.y * 0.5f;
                    break;
                case Objects.SceneCamera.Alignments.UPPER_CENTER:
                    upLeft.y -= dims.y * 0.5f;
                    break;
                case Objects.SceneCamera.Alignments.UPPER_RIGHT:
                    upLeft.x -= dims.x * 0.5f;
                    upLeft.y -= dims.y * 0.5f;
                    break;
                case Objects.SceneCamera.Alignments.MIDDLE_LEFT:
                    upLeft.x += dims.x * 0.5f;
                    break;
                case Objects.SceneCamera.Alignments.MIDDLE_RIGHT:
                    upLeft.x -= dims.x * 0.5f;
                    break;
                case Objects.SceneCamera.Alignments.LOWER_RIGHT:
                    upLeft.x -= dims.x * 0.5f;
                    upLeft.y += dims.y * 0.5f;
                    break;
                case Objects.SceneCamera.Alignments.LOWER_CENTER:
                    upLeft.y += dims.y * 0.5f;
                    break;
                case Objects.SceneCamera.Alignments.LOWER_LEFT:
                    upLeft.x += dims.x * 0.5f;
                    upLeft.y += dims.y * 0.5f;
                    break;
                default:
                    break;
            }

            // Snap to position
            upLeft.x = UnityEngine.Mathf.Round(upLeft.x);
            upLeft.y = UnityEngine.Mathf.Round(upLeft.y);
            UnityEngine.Vector2 dimsRounded = new UnityEngine.Vector2(UnityEngine.Mathf.Round(dims.x), UnityEngine.Mathf.Round(dims.y));

            UnityEngine.Rect r = new UnityEngine.Rect();

            // Column edges from the top-left and top-right widths; every row uses these same
            // columns. With upLeft.x -58, width 116 and 8-unit corners they are -58, -50, 50, 58.
            float[] x = {
                upLeft.x,
                upLeft.x + sprite.Sprites[0].sprite.spriteWidth,
                upLeft.x + dimsRounded.x - sprite.Sprites[2].sprite.spriteWidth,
                upLeft.x + dimsRounded.x
            };
            // Row edges from the top down: outer top, bottom of the top row from the top-left
            // height, top of the bottom row from the bottom-left height, outer bottom. With
            // upLeft.y 27, height 54, top-left 8 tall and bottom-left 6 tall they are 27, 19, -21,
            // -27.
            float[] y = {
                upLeft.y,
                upLeft.y - sprite.Sprites[0].sprite.spriteHeight,
                upLeft.y - dimsRounded.y + sprite.Sprites[6].sprite.spriteHeight,
                upLeft.y - dimsRounded.y
            };
            float[] z = {
                upLeft.x,
                upLeft.x + sprite.Sprites[3].sprite.spriteWidth,
                upLeft.x + dimsRounded.x - sprite.Sprites[5].sprite.spriteWidth,
                upLeft.x + dimsRounded.x
            };

            for (int i = 0; i < 4; i++) {
                x[i] = UnityEngine.Mathf.Round(x[i]);
                y[i] = UnityEngine.Mathf.Round(y[i]);
                z[i] = UnityEngine.Mathf.Round(z[i]);
            }

            // Unlike the three patch, Bounds is set the same way for every anchor: bottom-left at
            // the outer left and the outer top minus the height, with the unrounded Dimensions as
            // size.
            sprite.Bounds = new UnityEngine.Rect(x[(int)xPointEnum.kXPoint_Left], y[(int)yPointEnum.kYPoint_Top] - sprite.Dimensions.y,
                sprite.Dimensions.x, sprite.Dimensions.y);

            // Top-left corner piece: columns Left to MidLeft, rows MidTop to Top.
            LocalSprite localsprite = sprite.Sprites[0];
            r.min = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_Left], y[(int)yPointEnum.kYPoint_MidTop]);
            r.max = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidLeft], y[(int)yPointEnum.kYPoint_Top]);
            localsprite.verts[0].Set(r.min.x, r.max.y);//TL
            localsprite.verts[1].Set(r.max.x, r.max.y);//TR
            localsprite.verts[2].Set(r.min.x, r.min.y);//BL
            localsprite.verts[3].Set(r.max.x, r.min.y);//BR

            // Top edge, stretched between the inner columns; hidden when the centre width is not
            // positive.
            localsprite = sprite.Sprites[1];
            r.min = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidLeft], y[(int)yPointEnum.kYPoint_MidTop]);
            r.max = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidRight], y[(int)yPointEnum.kYPoint_Top]);
            localsprite.verts[0].Set(r.min.x, r.max.y);
            localsprite.verts[1].Set(r.max.x, r.max.y);
            localsprite.verts[2].Set(r.min.x, r.min.y);
            localsprite.verts[3].Set(r.max.x, r.min.y);
            if (r.min.x < r.max.x) {
                localsprite.isVisible = true;
            } else {
                localsprite.isVisible = false;
            }

            // Top-right corner: columns MidRight to Right; corner pieces keep whatever visibility
            // they had.
            localsprite = sprite.Sprites[2];
            r.min = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidRight], y[(int)yPointEnum.kYPoint_MidTop]);
            r.max = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_Right], y[(int)yPointEnum.kYPoint_Top]);
            localsprite.verts[0].Set(r.min.x, r.max.y);
            localsprite.verts[1].Set(r.max.x, r.max.y);
            localsprite.verts[2].Set(r.min.x, r.min.y);
            localsprite.verts[3].Set(r.max.x, r.min.y);

            // Left edge in the middle row, between MidBottom and MidTop; hidden when the centre
            // height is not positive.
            localsprite = sprite.Sprites[3];
            r.min = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_Left], y[(int)yPointEnum.kYPoint_MidBottom]);
            r.max = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidLeft], y[(int)yPointEnum.kYPoint_MidTop]);
            localsprite.verts[0].Set(r.min.x, r.max.y);
            localsprite.verts[1].Set(r.max.x, r.max.y);
            localsprite.verts[2].Set(r.min.x, r.min.y);
            localsprite.verts[3].Set(r.max.x, r.min.y);
            if (r.max.y > r.min.y) {
                localsprite.isVisible = true;
            } else {
                localsprite.isVisible = false;
            }

            // Centre piece between the inner columns and inner rows; hidden when the centre height
            // is not positive.
            localsprite = sprite.Sprites[4];
            r.min = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidLeft], y[(int)yPointEnum.kYPoint_MidBottom]);
            r.max = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidRight], y[(int)yPointEnum.kYPoint_MidTop]);
            localsprite.verts[0].Set(r.min.x, r.max.y);
            localsprite.verts[1].Set(r.max.x, r.max.y);
            localsprite.verts[2].Set(r.min.x, r.min.y);
            localsprite.verts[3].Set(r.max.x, r.min.y);
            if (r.max.y > r.min.y) {
                localsprite.isVisible = true;
            } else {
                localsprite.isVisible = false;
            }

            // Right edge: columns MidRight to Right in the middle row, hidden by the same height
            // test.
            localsprite = sprite.Sprites[5];
            r.min = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidRight], y[(int)yPointEnum.kYPoint_MidBottom]);
            r.max = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_Right], y[(int)yPointEnum.kYPoint_MidTop]);
            localsprite.verts[0].Set(r.min.x, r.max.y);
            localsprite.verts[1].Set(r.max.x, r.max.y);
            localsprite.verts[2].Set(r.min.x, r.min.y);
            localsprite.verts[3].Set(r.max.x, r.min.y);
            if (r.max.y > r.min.y) {
                localsprite.isVisible = true;
            } else {
                localsprite.isVisible = false;
            }
            // Bottom row begins with the bottom-left corner: columns Left to MidLeft, rows Bottom
            // to MidBottom.
            localsprite = sprite.Sprites[6];
            r.min = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_Left], y[(int)yPointEnum.kYPoint_Bottom]);
            r.max = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidLeft], y[(int)yPointEnum.kYPoint_MidBottom]);
            localsprite.verts[0].Set(r.min.x, r.max.y);
            localsprite.verts[1].Set(r.max.x, r.max.y);
            localsprite.verts[2].Set(r.min.x, r.min.y);
            localsprite.verts[3].Set(r.max.x, r.min.y);
            // Bottom edge between the inner columns; hidden when the centre width is not positive.
            localsprite = sprite.Sprites[7];
            r.min = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidLeft], y[(int)yPointEnum.kYPoint_Bottom]);
            r.max = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidRight], y[(int)yPointEnum.kYPoint_MidBottom]);
            localsprite.verts[0].Set(r.min.x, r.max.y);
            localsprite.verts[1].Set(r.max.x, r.max.y);
            localsprite.verts[2].Set(r.min.x, r.min.y);
            localsprite.verts[3].Set(r.max.x, r.min.y);
            if (r.min.x < r.max.x) {
                localsprite.isVisible = true;
            } else {
                localsprite.isVisible = false;
            }

            // Bottom-right corner: columns MidRight to Right, rows Bottom to MidBottom.
            localsprite = sprite.Sprites[8];
            r.min = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_MidRight], y[(int)yPointEnum.kYPoint_Bottom]);
            r.max = new UnityEngine.Vector2(x[(int)xPointEnum.kXPoint_Right], y[(int)yPointEnum.kYPoint_MidBottom]);
            localsprite.verts[0].Set(r.min.x, r.max.y);
            localsprite.verts[1].Set(r.max.x, r.max.y);
            localsprite.verts[2].Set(r.min.x, r.min.y);
            localsprite.verts[3].Set(r.max.x, r.min.y);
            break;
        }
        }
        // Runs after all corners, Bounds and Dimensions are set, so the hook and the render both
        // see the finished layout.
        sprite.OnUpdateSprite();
        sprite.RenderSprite();
    }

    /////////////////////////////////////////////////////////////////
    // Instance Methods
    //

    public void Awake() {
        // Unity's truth test is false for null or destroyed objects, so a new instance can take
        // over once the old one is gone; while it lives, any later one removes its whole
        // GameObject and returns before claiming the field.
        if (instance) {
            Destroy(gameObject);
            return;
        }
        instance = this;
    }
} //< gtSpriteRenderer
} //< namespace pellaNo.Rendering
