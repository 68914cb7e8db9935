// Stand-in for the Unity engine (UnityEngine): not Unity's code, only what the game's scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
    // Plain hierarchy: world position = parent's world position + localPosition
    // (the parents' scale and rotation do not move children; rotation and scale are kept as values).
    public class Transform : Component
    {
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        Vector3 localScl = Vector3.one;

        internal void CopyFrom(Transform o)
        {
            parentT = o.parentT; children = o.children;
            localPos = o.localPos; localRot = o.localRot; localScl = o.localScl;
        }

        internal override void ResetClone()
        {
            parentT = null;
            children = new List<Transform>();
        }

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Vector3 position
        {
            get => parentT == null ? localPos : parentT.position + localPos;
            set => localPos = parentT == null ? value : value - parentT.position;
        }
        public Quaternion localRotation { get => localRot; set => localRot = value; }
        public Quaternion rotation
        {
            get => parentT == null ? localRot : parentT.rotation * localRot;
            set => localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }
        public Vector3 localScale { get => localScl; set => localScl = value; }
        public Vector3 lossyScale => parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl);

        public Transform parent { get => parentT; set => SetParent(value, true); }
        public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count)
                throw new UnityException("Transform child out of bounds");
            return children[index];
        }

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == (object)parentT) return;
            for (var q = p; q != null; q = q.parentT) if (q == (object)this) return;
            var wp = position;
            var wr = rotation;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            if (worldPositionStays) { position = wp; rotation = wr; }
            Engine.Refresh(go);
        }

        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Rotate(Vector3 axis, float angle) => localRot = localRot * Quaternion.AngleAxis(angle, axis);
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
    }

    /// <summary>
    /// This RectTransform adds nothing to Transform, unlike Unity's, which has anchors, pivot and
    /// sizeDelta.
    /// </summary>
    public class RectTransform : Transform { }

    public class UnityException : System.Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
