// Stand-in for the namespace nx.Poi, which AppMain imports and uses nothing from.
namespace nx.Poi
{
    internal static class nxPoiNamespace
    {
    }
}
