// Stand-in for the Unity engine: the rectangle transform of UI objects (kept as data; no layout is computed).
using System;

namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; }
        // The rectangle around the centre pivot, as large as the size set on it.
        public Rect rect { get { return new Rect(-0.5f * sizeDelta.x, -0.5f * sizeDelta.y, sizeDelta.x, sizeDelta.y); } }
    }
}
