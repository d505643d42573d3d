// Stand-in for Unity (UnityEngine): Transform and RectTransform, world pose kept relative to the parent.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Vector3 localPos;
        internal Quaternion localRot = Quaternion.identity;
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            // No scale enters the world position here, unlike Unity, which multiplies the local
            // offset by the parents' scale.
            get => _parent is null ? localPos : _parent.position + _parent.rotation * localPos;
            set => localPos = _parent is null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position);
        }

        public Quaternion rotation
        {
            get => _parent is null ? localRot : _parent.rotation * localRot;
            set => localRot = _parent is null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        /// <summary>Setting it keeps the world pose; null detaches.</summary>
        public Transform parent
        {
            get => _parent;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                _parent?.children.Remove(this);
                _parent = value is null || value.destroyed ? null : value;
                _parent?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void Translate(Vector3 v) => position += rotation * v;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void Rotate(float x, float y, float z) => localRot = localRot * Quaternion.Euler(x, y, z);
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d != Vector3.zero) rotation = Quaternion.LookRotation(d);
        }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);

        public Vector2 anchoredPosition
        {
            // This is just the local x and y, with no anchors, unlike Unity, which measures it
            // from the anchor reference point.
            get => new Vector2(localPos.x, localPos.y);
            set => localPos = new Vector3(value.x, value.y, localPos.z);
        }

        /// <summary>Bottom-left, top-left, top-right, bottom-right, relative to the pivot.</summary>
        public void GetLocalCorners(Vector3[] corners)
        {
            float x0 = -pivot.x * sizeDelta.x, y0 = -pivot.y * sizeDelta.y;
            float x1 = x0 + sizeDelta.x, y1 = y0 + sizeDelta.y;
            corners[0] = new Vector3(x0, y0, 0);
            corners[1] = new Vector3(x0, y1, 0);
            corners[2] = new Vector3(x1, y1, 0);
            corners[3] = new Vector3(x1, y0, 0);
        }
    }
}
