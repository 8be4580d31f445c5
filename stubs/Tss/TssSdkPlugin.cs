// Stand-in for the Tencent TSS SDK namespace Tss.Sdk.Plugin, which SDKUtilsWrap imports and uses nothing from.
namespace Tss.Sdk.Plugin
{
    internal static class TssSdkPluginNamespace
    {
    }
}
