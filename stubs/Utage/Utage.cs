// Stand-in for the Utage novel engine's namespace: a file imports it and calls nothing in it.
namespace Utage
{
    internal static class NamespaceImport { }
}
