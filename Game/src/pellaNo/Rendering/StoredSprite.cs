/*
 * Keeps the sprite infos behind a single sprite, a three-patch, a nine-patch or an existing
 * RenderableSprite, together with their type, optional batch positions and a reference count. Each
 * constructor copies the sprites into a new array. When batch entries are passed, it sets
 * isBatchedIn and reads one x, y position per sprite.
 */
using UnityEngine;

namespace pellaNo.Rendering
{
    public class StoredSprite
    {
        public RenderableSprite.SpriteTypes spriteType; 
        public SSpriteInfo[]    sprites;
        public Vector2[]    spritePositions;

        public bool isBatchedIn = false;
        public bool persistThroughClear = false;

        public int numRefs = 0;

        public StoredSprite(SSpriteInfo sprite, blBatch2DSpriteEntry[] spriteEntries = null)
        {
            spriteType = RenderableSprite.SpriteTypes.SINGLE;
            sprites = new SSpriteInfo[1];
            sprites[0] = sprite;

            // spriteEntries must hold at least as many entries as there are sprites; entry ii
            // gives the position of sprite ii.
            if(spriteEntries != null)
            {
                isBatchedIn = true;
                spritePositions = new Vector2[sprites.Length];
                for(int ii = 0; ii < spritePositions.Length; ii++)
                {
                    spritePositions[ii] = new Vector2(spriteEntries[ii].x, spriteEntries[ii].y);
                    
                }
            }
        }
        
        public StoredSprite(ThreePatch threePatch, blBatch2DSpriteEntry[] spriteEntries = null)
        {
            spriteType = RenderableSprite.SpriteTypes.THREE_PATCH;
            sprites = new SSpriteInfo[3];

            // The patch's three sprites are copied into a new array, so replacing elements in the
            // patch's own array later does not change this one.
            for(int ii = 0; ii < 3; ii++)
            {
                sprites[ii] = threePatch.sprites[ii];
            }

            if(spriteEntries != null)
            {
                isBatchedIn = true;
                spritePositions = new Vector2[sprites.Length];
                for(int ii = 0; ii < spritePositions.Length; ii++)
                {
                    spritePositions[ii] = new Vector2(spriteEntries[ii].x, spriteEntries[ii].y);
                    
                }
            }
        }

        public StoredSprite(NinePatch ninePatch, blBatch2DSpriteEntry[] spriteEntries = null)
        {
            spriteType = RenderableSprite.SpriteTypes.NINE_PATCH;
            sprites = new SSpriteInfo[9];

            // All nine sprites are copied, so the nine-patch's array must have at least nine
            // elements.
            for(int ii = 0; ii < 9; ii++)
            {
                sprites[ii] = ninePatch.sprites[ii];
            }
            
            if(spriteEntries != null)
            {
                isBatchedIn = true;
                spritePositions = new Vector2[sprites.Length];
                for(int ii = 0; ii < spritePositions.Length; ii++)
                {
                    spritePositions[ii] = new Vector2(spriteEntries[ii].x, spriteEntries[ii].y);
                    
                }
            }
        }
        
        public StoredSprite(RenderableSprite renderSprite, blBatch2DSpriteEntry[] spriteEntries = null)
        {
            spriteType = renderSprite.SpriteType;
            // Sprite count and type follow the RenderableSprite, taking the SSpriteInfo from each
            // of its Sprites entries.
            sprites = new SSpriteInfo[renderSprite.Sprites.Length];

            for(int ii = 0; ii < sprites.Length; ii++)
            {
                sprites[ii] = renderSprite.Sprites[ii].sprite;
            }

            if(spriteEntries != null)
            {
                isBatchedIn = true;
                spritePositions = new UnityEngine.Vector2[sprites.Length];
                for(int ii = 0; ii < spritePositions.Length; ii++)
                {
                    spritePositions[ii] = new UnityEngine.Vector2(spriteEntries[ii].x,
                                                                  spriteEntries[ii].y);
                    
                }
            }
        }
        
        public void AddReference()
        {
            numRefs++;
        }
        
        public void RemoveReference()
        {
            // The count never drops below zero; removals beyond that are ignored.
            if(numRefs > 0)
            {
                numRefs--;
            }
        }
    }
}
