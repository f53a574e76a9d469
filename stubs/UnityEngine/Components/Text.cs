// Stand-in for the Unity engine: 3D text and text assets.
using System;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] bytes_;
        internal TextAsset(byte[] bytes) { bytes_ = bytes ?? new byte[0]; }
        public byte[] bytes { get { return (byte[])bytes_.Clone(); } }
        public string text
        {
            get
            {
                int skip = bytes_.Length >= 3 && bytes_[0] == 0xEF && bytes_[1] == 0xBB && bytes_[2] == 0xBF ? 3 : 0;
                return System.Text.Encoding.UTF8.GetString(bytes_, skip, bytes_.Length - skip);
            }
        }
    }

    // Keeps the text and look set on it; nothing is drawn. Its mesh is drawn by the renderer on its object, as the
    // engine adds it (callers read the text's bounds from it).
    [RequireComponent(typeof(MeshRenderer))]
    public class TextMesh : Component
    {
        public string text { get; set; } = string.Empty;
        public Color color { get; set; } = Color.white;
        public float characterSize { get; set; } = 1f;
        public TextAnchor anchor { get; set; }
    }
}
