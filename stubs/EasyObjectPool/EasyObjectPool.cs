// Stand-in for the EasyObjectPool plug-in's namespace (MarchingBytes): a uScript file imports it and calls nothing in it.
namespace MarchingBytes
{
    internal static class NamespaceImport { }
}
