/*
 * Exposes three static entry points to Lua; each body is empty and returns immediately.
 */
using UnityEngine;

[CustomLuaClass]
public class PlatformTencentWrap
{
    public static void OpenFullScreenWebViewWithJson(string json)
    {
    }

    public static void ReportPrajna(string serialNumber)
    {
    }

    public static void Logout()
    {
    }
}
