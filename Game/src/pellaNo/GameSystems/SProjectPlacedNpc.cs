/*
 * Plain data record holding an integer anchorNodeName, an integer npcIndex and a flipped flag.
 */
namespace pellaNo.GameSystems
{
    public class SProjectPlacedNpc
    {
        public int anchorNodeName;
        public int npcIndex;
        public bool flipped;
    }
}
