// Stand-in for the Unity engine: LayerMask. Built-in layer names have their fixed numbers; other names get free layers in the order they are first asked for.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        private int m_Mask;

        private static readonly object lock_ = new object();
        private static readonly Dictionary<string, int> layers_ = new Dictionary<string, int>
        {
            { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }
        };
        private const int FirstUserLayer = 8;
        private const int LayerCount = 32;

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask m = new LayerMask();
            m.m_Mask = intVal;
            return m;
        }

        // -1 for an empty name or when all 32 layers are taken.
        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            lock (lock_)
            {
                int layer;
                if (layers_.TryGetValue(layerName, out layer)) return layer;
                int next = FirstUserLayer + layers_.Count - 5;
                if (next >= LayerCount) return -1;
                layers_.Add(layerName, next);
                return next;
            }
        }
    }
}
