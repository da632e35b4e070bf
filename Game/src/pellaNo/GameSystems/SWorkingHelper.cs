namespace pellaNo.GameSystems
{
    /// <summary>
    /// Record for a working helper. Scene and anchor nodes are ints, and the task name is a string.
    /// </summary>
    public class SWorkingHelper
    {
        public int npcAnchorNode; // anchor node
        public int taskAnchorNode; // anchor node
        public int addNpcAnchorNode; // anchor node
        public int sceneName;
        public string taskName;
    }
}
