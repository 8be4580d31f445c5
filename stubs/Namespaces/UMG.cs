// Stand-in for the namespace UMG, which UISpriteWrap imports and uses nothing from.
namespace UMG
{
    internal static class UMGNamespace
    {
    }
}
