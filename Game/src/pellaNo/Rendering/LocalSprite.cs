using UnityEngine;
using pellaNo.Rendering;

namespace pellaNo
{
    namespace Rendering
    {
        /// <summary>
        /// A local sprite wrapped by an object.
        /// </summary>
        public class LocalSprite
        {
            /// <summary>
            /// The sprite wrapped by this localized sprite instance
            /// </summary>
            public SSpriteInfo sprite;

            /// <summary>
            /// A name attached to this sprite
            /// </summary>
            public string name;

            /// <summary>
            /// A flag indicating if this sprite is a button 
            /// </summary>
            public bool isButton;

            /// <summary>
            /// A flag indicating if this sprite is a text field.
            /// </summary>
            public bool isTextField;

            /// <summary>
            /// The local position for this sprite.
            /// </summary>
            public Vector3 localPosition = Vector3.zero;

            /// <summary>
            /// the spriteWidth for the sprite
            /// </summary>
            public float realWidth;

            /// <summary>
            /// the sprite height for the sprite
            /// </summary>
            public float realHeight;

            /// <summary>
            /// The color of the sprite when rendered
            /// </summary>
            public Color spriteColor = Color.white;

            /// <summary>
            /// The vertex information for the sprite is exposed here.
            /// </summary>
            public Vector2[] verts = new Vector2[4];

            /// <summary>
            /// Flag indicating if the sprite is visible or not.
            /// </summary>
            public bool isVisible;


            /// <summary>
            /// Creates a new instance of a LocalSprite
            /// </summary>
            /// <param name="_sprite">_sprite to wrapper</param>
            /// <param name="_name">name string</param>
            public LocalSprite(SSpriteInfo _sprite, string _name)
            {
                name = _name;
                isVisible = true;
                SetSpriteVariables(_sprite);
            }

            /// <summary>
            /// Fetches the sprite variables from the Sprite info and wraps them
            /// </summary>
            /// <param name="_sprite">sprite to cache </param>
            public void SetSpriteVariables(SSpriteInfo _sprite)
            {
                sprite = _sprite;
                // Sizes are copied once; later changes to the sprite are not reflected until this
                // is called again.
                realWidth = _sprite.spriteWidth;
                realHeight = _sprite.spriteHeight;
            }

            /// <summary>
            /// Gets the objects bounds within the scene.
            /// </summary>
            /// <returns>The bound.</returns>
            public Rect GetBound()
            {
                // The rect runs downward from the origin, y from -realHeight to 0, so the sprite
                // hangs below its top-left anchor. A 40x20 sprite spans y from -20 to 0.
                return new Rect(
                    0, -realHeight,
                    realWidth, realHeight
                    );
            }
        }
    }
}
