// Stand-in for the Unity engine: Transform (a TRS hierarchy, world values computed through the parents)
// and RectTransform (layout values kept as plain data; anchored position drives the local position).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private Vector3 m_LocalPosition = Vector3.zero;
        private Quaternion m_LocalRotation = Quaternion.identity;
        private Vector3 m_LocalScale = Vector3.one;
        private Transform m_Parent;
        private readonly List<Transform> m_Children = new List<Transform>();

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return m_Parent; }
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        public Transform GetChild(int index)
        {
            return m_Children[index];
        }

        internal bool IsChildOf(Transform parent)
        {
            for (Transform current = this; !ReferenceEquals(current, null); current = current.m_Parent)
            {
                if (ReferenceEquals(current, parent))
                {
                    return true;
                }
            }

            return false;
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(parent, null) || parent.m_Destroyed)
            {
                parent = null;
            }

            if (parent == m_Parent)
            {
                return;
            }

            if (parent != null && parent.IsChildOf(this))
            {
                Debug.LogError("Cannot make " + name + " a child of its own descendant " + parent.name + ".");
                return;
            }

            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;
            if (!ReferenceEquals(m_Parent, null))
            {
                m_Parent.m_Children.Remove(this);
            }

            m_Parent = parent;
            if (parent != null)
            {
                parent.m_Children.Add(this);
            }

            if (worldPositionStays)
            {
                rotation = worldRotation;
                position = worldPosition;
                Vector3 parentScale = parent == null ? Vector3.one : parent.lossyScale;
                m_LocalScale = new Vector3(SafeDivide(worldScale.x, parentScale.x), SafeDivide(worldScale.y, parentScale.y), SafeDivide(worldScale.z, parentScale.z));
            }

            bool isActive = gameObject.activeInHierarchy;
            if (wasActive && !isActive)
            {
                gameObject.OnBecameInactive();
            }
            else if (!wasActive && isActive)
            {
                gameObject.OnBecameActive();
            }
        }

        internal void DetachFromParent()
        {
            if (!ReferenceEquals(m_Parent, null))
            {
                m_Parent.m_Children.Remove(this);
                m_Parent = null;
            }
        }

        /// <summary>Puts a replacement (a RectTransform) in this transform's place in the hierarchy.</summary>
        internal void MoveInto(Transform replacement)
        {
            replacement.CopyLocalFrom(this);
            replacement.m_Parent = m_Parent;
            if (!ReferenceEquals(m_Parent, null))
            {
                m_Parent.m_Children[m_Parent.m_Children.IndexOf(this)] = replacement;
            }

            replacement.m_Children.AddRange(m_Children);
            foreach (Transform child in m_Children)
            {
                child.m_Parent = replacement;
            }

            m_Children.Clear();
            m_Parent = null;
            m_Destroyed = true;
        }

        internal void CopyLocalFrom(Transform source)
        {
            m_LocalPosition = source.m_LocalPosition;
            m_LocalRotation = source.m_LocalRotation;
            m_LocalScale = source.m_LocalScale;
            RectTransform rect = this as RectTransform;
            if (rect != null && source is RectTransform sourceRect)
            {
                rect.CopyLayoutFrom(sourceRect);
            }
        }

        private static float SafeDivide(float value, float divisor)
        {
            return divisor == 0f ? 0f : value / divisor;
        }

        /// <summary>Finds a child by name, or by a path of names separated by '/'; inactive children count.</summary>
        public Transform Find(string n)
        {
            Transform current = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0)
                {
                    continue;
                }

                Transform next = null;
                foreach (Transform child in current.m_Children)
                {
                    if (child.name == part)
                    {
                        next = child;
                        break;
                    }
                }

                if (next == null)
                {
                    return null;
                }

                current = next;
            }

            return current;
        }

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set { m_LocalRotation = value.Normalized(); }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 position
        {
            get { return ReferenceEquals(m_Parent, null) ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
            set { m_LocalPosition = ReferenceEquals(m_Parent, null) ? value : m_Parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return ReferenceEquals(m_Parent, null) ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { localRotation = ReferenceEquals(m_Parent, null) ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        internal Vector3 lossyScale
        {
            get { return ReferenceEquals(m_Parent, null) ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        /// <summary>Moves along the transform's own axes.</summary>
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
        {
            this.rotation = rotation;
            this.position = position;
        }

        /// <summary>Local point to world point through this transform and its parents.</summary>
        internal Vector3 TransformPoint(Vector3 position)
        {
            Vector3 inParent = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, position);
            return ReferenceEquals(m_Parent, null) ? inParent : m_Parent.TransformPoint(inParent);
        }

        internal Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 inParent = ReferenceEquals(m_Parent, null) ? position : m_Parent.InverseTransformPoint(position);
            Vector3 unrotated = Quaternion.Inverse(m_LocalRotation) * (inParent - m_LocalPosition);
            return new Vector3(SafeDivide(unrotated.x, m_LocalScale.x), SafeDivide(unrotated.y, m_LocalScale.y), SafeDivide(unrotated.z, m_LocalScale.z));
        }
    }

    /// <summary>UI layout data, kept plain: offsets follow Unity's relation to the anchored position,
    /// size and pivot (the centre); the anchored position is the local x and y.</summary>
    public sealed class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);

        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);

        /// <summary>
        /// The pivot is fixed at the centre and read-only in this stub, so the offset setters below
        /// always split a change half and half. In Unity the pivot can be set.
        /// </summary>
        internal Vector2 pivot { get; } = new Vector2(0.5f, 0.5f);

        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

        internal Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector3 anchoredPosition3D
        {
            get { return localPosition; }
            set { localPosition = value; }
        }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(sizeDelta, pivot); }
            set
            {
                Vector2 offset = value - offsetMin;
                sizeDelta -= offset;
                anchoredPosition += Vector2.Scale(offset, Vector2.one - pivot);
            }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); }
            set
            {
                Vector2 offset = value - offsetMax;
                sizeDelta += offset;
                anchoredPosition += Vector2.Scale(offset, pivot);
            }
        }

        internal void CopyLayoutFrom(RectTransform source)
        {
            anchorMin = source.anchorMin;
            anchorMax = source.anchorMax;
            sizeDelta = source.sizeDelta;
        }
    }
}
