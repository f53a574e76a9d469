// Stand-in for the Pool Manager plug-in's namespace (PathologicalGames): a file imports it and calls nothing in it.
namespace PathologicalGames
{
    internal static class NamespaceImport { }
}
