// Stand-in for the namespace ArielSimpleJSON, which Util imports and uses nothing from.
namespace ArielSimpleJSON
{
    internal static class ArielSimpleJSONNamespace
    {
    }
}
