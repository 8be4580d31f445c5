/// <summary>
/// Formats a byte count as megabytes truncated to two decimals; for example, 1572864 gives 1.5 MB.
/// </summary>
[CustomLuaClass]
public class DebugTool
{
	public static void PrintMem(string msg)
	{
	}

	private static string ParseMem(uint count)
	{
		float num = (float)((uint)((float)count / 1024f / 1024f * 100f)) / 100f;
		return num + " MB";
	}
}
