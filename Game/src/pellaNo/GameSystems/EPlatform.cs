namespace pellaNo.GameSystems
{
    /// <summary>
    /// Values are explicit and consecutive from 0, so reordering changes stored numbers.
    /// </summary>
    public enum EPlatform
    {
        Photoshoot = 0,  // 摄影
        Modelling = 1,   // 走秀
        Acting = 2,      // 演戏
        Appearance = 3,  // 颜值
        Special = 4,     // 特色
        Unknown = 5,
    }
}
