/*
 * Plain record of a sprite's placement: x and y plus width, height and image-data hash, either
 * given directly or taken from an SSpriteInfo's size and hashVal, cast to uint.
 */
namespace pellaNo.Rendering
{
    public class SpriteCoordinates
    {
        public int x, y, w, h;
        public uint imgDataHash;

        public SpriteCoordinates(int _x, int _y, SSpriteInfo _sprite)
        {
            x = _x;
            y = _y;
            w = _sprite.spriteWidth;
            h = _sprite.spriteHeight;
            imgDataHash = (uint)_sprite.hashVal;
        }

        public SpriteCoordinates(int _x, int _y, int _w, int _h, uint _imgDataHash)
        {
            x = _x;
            y = _y;
            w = _w;
            h = _h;
            imgDataHash = _imgDataHash;
        }
    }
}
