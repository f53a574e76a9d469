// Stand-in for the Prime31 plug-ins' namespaces P31 and P31RestKit: files import them and call nothing in them.
namespace P31
{
    internal static class NamespaceImport { }
}

namespace P31RestKit
{
    internal static class NamespaceImport { }
}
