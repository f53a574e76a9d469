// Stand-in for the Unity engine: Ray, RaycastHit and Plane (the plane's ray test is real geometry).
using System;

namespace UnityEngine
{
    public struct Ray
    {
        private Vector3 m_Origin;
        private Vector3 m_Direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            m_Origin = origin;
            m_Direction = direction.normalized;
        }

        public Vector3 origin { get { return m_Origin; } set { m_Origin = value; } }
        public Vector3 direction { get { return m_Direction; } set { m_Direction = value.normalized; } }

        public override string ToString() { return "Origin: " + m_Origin + ", Dir: " + m_Direction; }
    }

    // What a ray test hit; the stand-in's physics never hits, so this stays empty.
    public struct RaycastHit
    {
        public Collider collider { get; set; }
    }

    public struct Plane
    {
        private Vector3 m_Normal;
        private float m_Distance;

        public void SetNormalAndPosition(Vector3 inNormal, Vector3 inPoint)
        {
            m_Normal = inNormal.normalized;
            m_Distance = -Vector3.Dot(m_Normal, inPoint);
        }

        // Distance along the ray to the plane; false when parallel or the plane lies behind the origin.
        public bool Raycast(Ray ray, out float enter)
        {
            float denom = Vector3.Dot(ray.direction, m_Normal);
            float num = -Vector3.Dot(ray.origin, m_Normal) - m_Distance;
            if (Math.Abs(denom) < 1e-6f)
            {
                enter = 0f;
                return false;
            }
            enter = num / denom;
            return enter > 0f;
        }
    }
}
