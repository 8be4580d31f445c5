// Stand-in for the Tencent MSDK namespace WGFileManager, which SDKUtilsWrap and SdkPlatformBridge import and use nothing from.
namespace WGFileManager
{
    internal static class WGFileManagerNamespace
    {
    }
}
