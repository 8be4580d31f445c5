// Stand-in for the namespace Assets.Scripts.Framework, which Live2DAnimator imports and uses nothing from.
namespace Assets.Scripts.Framework
{
    internal static class AssetsScriptsFrameworkNamespace
    {
    }
}
