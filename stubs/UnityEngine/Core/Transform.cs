// Stand-in for the Unity engine: position, rotation and scale of a GameObject and its place in the hierarchy.
// Local values are kept; world values are the parents' transforms applied (translation, rotation, scale).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// World position and rotation are composed through the parent chain on each read. lossyScale
    /// multiplies the parents' scales axis by axis and ignores their rotations. Unity instead takes
    /// the scale from the world matrix, so the two give different values under a rotated,
    /// non-uniformly scaled parent. SetParent keeps world scale by dividing by that product, and a
    /// zero axis gives zero.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal Transform parent_;
        internal readonly List<Transform> children_ = new List<Transform>();
        Vector3 localPosition_ = Vector3.zero;
        Quaternion localRotation_ = Quaternion.identity;
        Vector3 localScale_ = Vector3.one;

        internal void TakeOver(Transform old)
        {
            localPosition_ = old.localPosition_; localRotation_ = old.localRotation_; localScale_ = old.localScale_;
            parent_ = old.parent_;
            if (parent_ != null) parent_.children_[parent_.children_.IndexOf(old)] = this;
            children_.AddRange(old.children_);
            foreach (Transform c in children_) c.parent_ = this;
            old.children_.Clear();
            old.parent_ = null;
        }

        // ---- Hierarchy ----
        public Transform parent { get { return parent_; } set { SetParent(value, true); } }
        public void SetParent(Transform parent) { SetParent(parent, true); }
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(parent, parent_)) return;
            for (Transform t = parent; t != null; t = t.parent_)
                if (ReferenceEquals(t, this)) { Debug.LogError("SetParent: a transform cannot be its own ancestor"); return; }
            Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
            if (parent_ != null) parent_.children_.Remove(this);
            parent_ = parent;
            if (parent != null) parent.children_.Add(this);
            if (worldPositionStays)
            {
                position = pos; rotation = rot;
                Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
                localScale_ = Div(scale, ps);
            }
            Runtime.RefreshTree(gameObject_);
        }
        public Transform root { get { Transform t = this; while (t.parent_ != null) t = t.parent_; return t; } }
        public int childCount { get { return children_.Count; } }
        /// <summary>
        /// An index out of range throws the list's ArgumentOutOfRangeException here, where Unity
        /// throws a UnityException reporting the child out of bounds.
        /// </summary>
        public Transform GetChild(int index) { return children_[index]; }
        public IEnumerator GetEnumerator() { return new List<Transform>(children_).GetEnumerator(); }

        // Finds a child by name, or by a path of names separated by '/' (inactive children too).
        public Transform Find(string name)
        {
            if (name == null) return null;
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform found = null;
                if (part == "..") found = t.parent_;
                else foreach (Transform c in t.children_) if (c.gameObject_.name == part) { found = c; break; }
                if (found == null) return null;
                t = found;
            }
            return t;
        }
        public Transform FindChild(string name) { return Find(name); }

        // ---- Local values ----
        public Vector3 localPosition { get { return localPosition_; } set { localPosition_ = value; } }
        public Quaternion localRotation { get { return localRotation_; } set { localRotation_ = value; } }
        public Vector3 localScale { get { return localScale_; } set { localScale_ = value; } }
        public Vector3 localEulerAngles { get { return localRotation_.eulerAngles; } set { localRotation_ = Quaternion.Euler(value); } }

        // ---- World values ----
        public Vector3 position
        {
            get { return parent_ == null ? localPosition_ : parent_.TransformPoint(localPosition_); }
            set { localPosition_ = parent_ == null ? value : parent_.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parent_ == null ? localRotation_ : parent_.rotation * localRotation_; }
            set { localRotation_ = parent_ == null ? value : Quaternion.Inverse(parent_.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 lossyScale { get { return parent_ == null ? localScale_ : Vector3.Scale(parent_.lossyScale, localScale_); } }

        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 w = localRotation_ * Vector3.Scale(localScale_, p) + localPosition_;
            return parent_ == null ? w : parent_.TransformPoint(w);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 l = parent_ == null ? p : parent_.InverseTransformPoint(p);
            return Div(Quaternion.Inverse(localRotation_) * (l - localPosition_), localScale_);
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        static Vector3 Div(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0f ? 0f : a.x / b.x, b.y == 0f ? 0f : a.y / b.y, b.z == 0f ? 0f : a.z / b.z);
        }

        // ---- Moving ----
        public void Translate(Vector3 translation) { position += TransformDirection(translation); }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
        public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation_ = localRotation_ * Quaternion.Euler(xAngle, yAngle, zAngle); }
        public void Rotate(Vector3 axis, float angle) { localRotation_ = localRotation_ * Quaternion.AngleAxis(angle, axis); }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(dir, worldUp);
        }
    }
}
