namespace AppProtos
{
  public partial class BodyItem
  {
    /// <summary>
    /// How a body item is unlocked, as the ids of the UnlockType table that unlockTypeId holds. The
    /// customization menus compare unlockTypeId against these ids; the enum itself is never sent.
    /// NONE is 0, the value an item without an unlock type reads as.
    /// </summary>
    public enum UnLockType
    {
      NONE = 0,
      LVL = 1,
      FAME = 2,
      STORE = 3,
      QUEST = 4,
      TUTORIAL = 5,
      DEBUG = 6
    }
  }
}
