// Stand-in for the Tencent TSS SDK namespace Tss.Sdk, which SDKUtilsWrap imports and uses nothing from.
namespace Tss.Sdk
{
    internal static class TssSdkNamespace
    {
    }
}
