// Stand-in for the Unity engine's UnityEngine.Rendering namespace: files import it and call nothing in it.
namespace UnityEngine.Rendering
{
    internal static class NamespaceImport { }
}
