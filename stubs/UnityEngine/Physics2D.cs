// Stand-in for the Unity engine: 2D colliders and plain trigger physics. Each frame every pair of enabled
// colliders on active objects, one of them a trigger, is tested for overlap (circles and axis-aligned
// boxes, rotation ignored); OnTriggerEnter2D / OnTriggerExit2D go to the MonoBehaviours of both objects.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }

        public Vector2 offset { get; set; }

        internal Vector2 WorldCenter
        {
            get { return transform.TransformPoint(offset); }
        }
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        internal float WorldRadius
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                return radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Abs(scale.y));
            }
        }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;

        internal Vector2 WorldHalfSize
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                return new Vector2(Mathf.Abs(size.x * scale.x), Mathf.Abs(size.y * scale.y)) * 0.5f;
            }
        }
    }

    internal static class Physics2D
    {
        private static Dictionary<long, KeyValuePair<Collider2D, Collider2D>> s_Touching = new Dictionary<long, KeyValuePair<Collider2D, Collider2D>>();

        internal static void Clear()
        {
            s_Touching.Clear();
        }

        internal static void Step()
        {
            List<Collider2D> colliders = new List<Collider2D>();
            foreach (GameObject go in EngineLoop.s_GameObjects)
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }

                foreach (Component component in go.m_Components)
                {
                    Collider2D collider = component as Collider2D;
                    if (collider != null && collider.enabled && !collider.m_Destroyed)
                    {
                        colliders.Add(collider);
                    }
                }
            }

            Dictionary<long, KeyValuePair<Collider2D, Collider2D>> touching = new Dictionary<long, KeyValuePair<Collider2D, Collider2D>>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    // Any overlapping pair on two different objects counts when one collider is a
                    // trigger, unlike Unity, which also needs a Rigidbody2D on at least one of
                    // them; pairs without a trigger are skipped, so no collision response or
                    // OnCollisionEnter2D ever occurs.
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && Overlap(a, b))
                    {
                        touching[Key(a, b)] = new KeyValuePair<Collider2D, Collider2D>(a, b);
                    }
                }
            }

            Dictionary<long, KeyValuePair<Collider2D, Collider2D>> previous = s_Touching;
            s_Touching = touching;
            foreach (KeyValuePair<long, KeyValuePair<Collider2D, Collider2D>> pair in previous)
            {
                if (!touching.ContainsKey(pair.Key))
                {
                    Send(pair.Value.Key, pair.Value.Value, "OnTriggerExit2D");
                    Send(pair.Value.Value, pair.Value.Key, "OnTriggerExit2D");
                }
            }

            foreach (KeyValuePair<long, KeyValuePair<Collider2D, Collider2D>> pair in touching)
            {
                if (!previous.ContainsKey(pair.Key))
                {
                    Send(pair.Value.Key, pair.Value.Value, "OnTriggerEnter2D");
                    Send(pair.Value.Value, pair.Value.Key, "OnTriggerEnter2D");
                }
            }
        }

        private static long Key(Collider2D a, Collider2D b)
        {
            return ((long)a.GetInstanceID() << 32) | (uint)b.GetInstanceID();
        }

        /// <summary>The message goes to every MonoBehaviour (enabled or not) of an active receiver.</summary>
        private static void Send(Collider2D receiver, Collider2D other, string message)
        {
            GameObject go = receiver.gameObject;
            if (go == null || !go.activeInHierarchy)
            {
                return;
            }

            foreach (Component component in go.m_Components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null && !behaviour.m_Destroyed)
                {
                    behaviour.SendMessageInternal(message, other);
                }
            }
        }

        private static bool Overlap(Collider2D a, Collider2D b)
        {
            CircleCollider2D circleA = a as CircleCollider2D;
            CircleCollider2D circleB = b as CircleCollider2D;
            BoxCollider2D boxA = a as BoxCollider2D;
            BoxCollider2D boxB = b as BoxCollider2D;
            if (circleA != null && circleB != null)
            {
                float reach = circleA.WorldRadius + circleB.WorldRadius;
                return (circleA.WorldCenter - circleB.WorldCenter).sqrMagnitude < reach * reach;
            }

            if (boxA != null && boxB != null)
            {
                Vector2 distance = boxA.WorldCenter - boxB.WorldCenter;
                Vector2 reach = boxA.WorldHalfSize + boxB.WorldHalfSize;
                return Mathf.Abs(distance.x) < reach.x && Mathf.Abs(distance.y) < reach.y;
            }

            if (circleA != null && boxB != null)
            {
                return CircleBox(circleA, boxB);
            }

            if (boxA != null && circleB != null)
            {
                return CircleBox(circleB, boxA);
            }

            return false;
        }

        private static bool CircleBox(CircleCollider2D circle, BoxCollider2D box)
        {
            Vector2 center = circle.WorldCenter;
            Vector2 boxCenter = box.WorldCenter;
            Vector2 half = box.WorldHalfSize;
            Vector2 closest = new Vector2(Mathf.Clamp(center.x, boxCenter.x - half.x, boxCenter.x + half.x), Mathf.Clamp(center.y, boxCenter.y - half.y, boxCenter.y + half.y));
            float radius = circle.WorldRadius;
            return (center - closest).sqrMagnitude < radius * radius;
        }
    }
}
