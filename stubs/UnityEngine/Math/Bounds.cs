// Stand-in for the Unity engine: Bounds, an axis-aligned box given by centre and size.
using System;

namespace UnityEngine
{
    public struct Bounds
    {
        private Vector3 m_Center;
        private Vector3 m_Extents;

        public Bounds(Vector3 center, Vector3 size)
        {
            m_Center = center;
            m_Extents = size * 0.5f;
        }

        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
        public Vector3 size { get { return m_Extents * 2f; } set { m_Extents = value * 0.5f; } }
        public Vector3 min { get { return m_Center - m_Extents; } }
        public Vector3 max { get { return m_Center + m_Extents; } }

        public bool Contains(Vector3 point)
        {
            Vector3 lo = min, hi = max;
            return point.x >= lo.x && point.x <= hi.x && point.y >= lo.y && point.y <= hi.y && point.z >= lo.z && point.z <= hi.z;
        }

        public bool Intersects(Bounds bounds)
        {
            Vector3 a0 = min, a1 = max, b0 = bounds.min, b1 = bounds.max;
            return a0.x <= b1.x && a1.x >= b0.x && a0.y <= b1.y && a1.y >= b0.y && a0.z <= b1.z && a1.z >= b0.z;
        }

        // Slab test: true when the ray (from its origin onward) passes through the box.
        public bool IntersectRay(Ray ray)
        {
            Vector3 lo = min, hi = max, o = ray.origin, d = ray.direction;
            double tNear = 0.0, tFar = double.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float di = Axis(d, i), oi = Axis(o, i), li = Axis(lo, i), hi_ = Axis(hi, i);
                if (Math.Abs(di) < 1e-12f)
                {
                    if (oi < li || oi > hi_) return false;
                    continue;
                }
                double t1 = (li - oi) / di;
                double t2 = (hi_ - oi) / di;
                if (t1 > t2) { double s = t1; t1 = t2; t2 = s; }
                if (t1 > tNear) tNear = t1;
                if (t2 < tFar) tFar = t2;
                if (tNear > tFar) return false;
            }
            return true;
        }

        private static float Axis(Vector3 v, int i) { return i == 0 ? v.x : (i == 1 ? v.y : v.z); }

        public override string ToString()
        {
            return "Center: " + m_Center + ", Extents: " + m_Extents;
        }
    }
}
