// Stand-in for UnityEngine (Transform): local TRS, the hierarchy, world values computed through the parents.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        Vector3 m_LocalPosition = Vector3.zero;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        public bool hasChanged { get; set; }

        /// <summary>
        /// Only this transform's own setters and SetParent set this flag. Moving a parent leaves
        /// its children's flags as they were, whereas Unity also sets the flag on children whose
        /// world matrix changes.
        /// </summary>
        void Changed() { hasChanged = true; }

        // ---- Local values ----

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; Changed(); }
        }

        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set { m_LocalRotation = Quaternion.Normalize(value); Changed(); }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; Changed(); }
        }

        public Vector3 localEulerAngles
        {
            get { return m_LocalRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        // ---- World values ----

        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
            set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 lossyScale
        {
            // This multiplies the scales axis by axis and ignores rotation. Under a rotated parent
            // with non-uniform scale it therefore differs from Unity, whose lossyScale comes from
            // the world matrix and so shows that skew.
            get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
        }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(m_LocalPosition, m_LocalRotation, m_LocalScale);
                return m_Parent == null ? local : m_Parent.localToWorldMatrix * local;
            }
        }

        public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

        public Vector3 TransformPoint(Vector3 position) { return localToWorldMatrix.MultiplyPoint3x4(position); }
        public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
        public Vector3 InverseTransformPoint(Vector3 position) { return worldToLocalMatrix.MultiplyPoint3x4(position); }
        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 d = worldPosition - position;
            if (d.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(d, worldUp);
        }

        // ---- Hierarchy ----

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_Parent != null) t = t.m_Parent;
                return t;
            }
        }

        public int childCount { get { return m_Children.Count; } }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (!ReferenceEquals(parent, null) && parent.m_Destroyed) parent = null;
            if (ReferenceEquals(parent, m_Parent)) return;
            for (Transform p = parent; p != null; p = p.m_Parent)
            {
                if (p == this)
                {
                    Debug.LogError("Cannot set the parent: the new parent is a child of this transform.");
                    return;
                }
            }
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            GameObject go = m_GameObject;
            bool wasLive = go.IsLive;

            Transform oldParent = m_Parent;
            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            else ObjectRegistry.RemoveRoot(this);
            m_Parent = parent;
            if (parent != null) parent.m_Children.Add(this);
            else if (!go.m_IsAsset) ObjectRegistry.AddRoot(this);

            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            Changed();

            bool nowLive = go.IsLive;
            if (wasLive != nowLive) EngineHost.ChangeActive(go, nowLive);
            SendParentChanged(this);
            if (oldParent != null) Messages.Send(oldParent.m_GameObject, "OnTransformChildrenChanged", null);
            if (parent != null) Messages.Send(parent.m_GameObject, "OnTransformChildrenChanged", null);
        }

        // OnTransformParentChanged to the moved object and its descendants (active scene objects only).
        static void SendParentChanged(Transform t)
        {
            GameObject go = t.m_GameObject;
            if (!go.IsLive) return;
            Messages.Send(go, "OnTransformParentChanged", null);
            foreach (Transform c in t.m_Children.ToArray()) SendParentChanged(c);
        }

        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_Children.Count) throw new UnityException("Transform child out of bounds");
            return m_Children[index];
        }

        // Path of child names separated by '/', searched among inactive children too.
        public Transform Find(string name)
        {
            if (name == null) return null;
            if (name.Length == 0) return this;
            return FindPath(this, name.Split('/'), 0);
        }

        public Transform FindChild(string name) { return Find(name); }

        static Transform FindPath(Transform t, string[] parts, int i)
        {
            while (i < parts.Length && parts[i].Length == 0) i++;
            if (i >= parts.Length) return t;
            foreach (Transform c in t.m_Children)
            {
                if (c.m_GameObject.m_Destroyed || c.m_GameObject.name != parts[i]) continue;
                Transform r = FindPath(c, parts, i + 1);
                if (r != null) return r;
            }
            return null;
        }

        /// <summary>
        /// This walks a copy of the child list taken when the enumerator is made, so children
        /// added, removed or moved during the loop don't change it. Unity's enumerator reads the
        /// live child list by index instead.
        /// </summary>
        public IEnumerator GetEnumerator() { return m_Children.ToArray().GetEnumerator(); }
    }
}
