// Stand-in for the Final IK plug-in's namespace (RootMotion.FinalIK): a uScript file imports it and calls nothing in it.
namespace RootMotion.FinalIK
{
    internal static class NamespaceImport { }
}
