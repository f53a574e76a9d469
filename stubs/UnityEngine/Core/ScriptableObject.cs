// Stand-in for the Unity engine: the base of data objects that are not part of a GameObject.
namespace UnityEngine
{
    public class ScriptableObject : Object { }
}
