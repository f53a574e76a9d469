// Stand-in for the Unity engine: Rect, an axis-aligned 2D rectangle given by position and size.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Rect : IEquatable<Rect>
    {
        private float m_x;
        private float m_y;
        private float m_width;
        private float m_height;

        public Rect(float x, float y, float width, float height)
        {
            m_x = x; m_y = y; m_width = width; m_height = height;
        }

        public float x { get { return m_x; } set { m_x = value; } }
        public float y { get { return m_y; } set { m_y = value; } }
        public float width { get { return m_width; } set { m_width = value; } }
        public float height { get { return m_height; } set { m_height = value; } }

        public void Set(float x, float y, float width, float height)
        {
            m_x = x; m_y = y; m_width = width; m_height = height;
        }

        public Vector2 center
        {
            get { return new Vector2(m_x + m_width / 2f, m_y + m_height / 2f); }
            set { m_x = value.x - m_width / 2f; m_y = value.y - m_height / 2f; }
        }

        // Moving one edge keeps the opposite edge where it is.
        public float xMin
        {
            get { return m_x; }
            set { float max = xMax; m_x = value; m_width = max - m_x; }
        }

        public float yMin
        {
            get { return m_y; }
            set { float max = yMax; m_y = value; m_height = max - m_y; }
        }

        public float xMax
        {
            get { return m_x + m_width; }
            set { m_width = value - m_x; }
        }

        public float yMax
        {
            get { return m_y + m_height; }
            set { m_height = value - m_y; }
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
        }

        public bool Overlaps(Rect other)
        {
            return other.xMax > xMin && other.xMin < xMax && other.yMax > yMin && other.yMin < yMax;
        }

        public static bool operator ==(Rect a, Rect b)
        {
            return a.m_x == b.m_x && a.m_y == b.m_y && a.m_width == b.m_width && a.m_height == b.m_height;
        }
        public static bool operator !=(Rect a, Rect b) { return !(a == b); }

        /// <summary>
        /// This goes through ==, so a Rect holding NaN is not Equal to itself here, while Unity
        /// compares each field with float.Equals, where NaN equals NaN.
        /// </summary>
        public bool Equals(Rect other) { return this == other; }
        public override bool Equals(object other) { return other is Rect && Equals((Rect)other); }
        public override int GetHashCode() { return m_x.GetHashCode() ^ (m_width.GetHashCode() << 2) ^ (m_y.GetHashCode() >> 2) ^ (m_height.GetHashCode() >> 1); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", m_x, m_y, m_width, m_height);
        }
    }
}
