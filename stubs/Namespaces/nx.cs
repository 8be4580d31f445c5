// Stand-in for the namespace nx, which AppMain imports and uses nothing from.
namespace nx
{
    internal static class nxNamespace
    {
    }
}
