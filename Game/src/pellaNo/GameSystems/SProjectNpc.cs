/*
 * Plain data record holding an integer uniqueId and an integer npcTypeName.
 */
namespace pellaNo.GameSystems
{
    public class SProjectNpc
    {
        public int uniqueId;
        public int npcTypeName;
    }
}
