/// <summary>
/// Named step ids for UserTracker.UserPerformance. The boot reports plain numbers for most steps
/// (10, 20, 30, 36, 40, 42, 43, 44, 50, 60 and 200 for the end); the named ones sit between them
/// so the reported steps stay in boot order.
/// </summary>
public static class NetWorkOpCode
{
    /// <summary>
    /// The asset info tables are loaded: after the UI index (44) and before the Lua bundle (50).
    /// </summary>
    public const int LoadAssetDBStartTime = 45;
}
