// Stands in for the Unity engine's 2D physics: box and circle colliders and a point raycast.
namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        public Vector2 center = Vector2.zero;

        // The collider's centre in the world, after its object's scale.
        protected Vector3 WorldCenter
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                return transform.position + transform.rotation * new Vector3(center.x * scale.x, center.y * scale.y, 0f);
            }
        }

        // The world box the collider covers, after its object's scale.
        public abstract Bounds bounds { get; }

        public abstract bool OverlapPoint(Vector2 point);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);

        public override Bounds bounds
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                return new Bounds(WorldCenter, new Vector3(size.x * Mathf.Abs(scale.x), size.y * Mathf.Abs(scale.y), 0f));
            }
        }

        public override bool OverlapPoint(Vector2 point)
        {
            Bounds b = bounds;
            return Mathf.Abs(point.x - b.center.x) <= b.size.x / 2f && Mathf.Abs(point.y - b.center.y) <= b.size.y / 2f;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        public override Bounds bounds
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                float diameter = 2f * radius * System.Math.Max(Mathf.Abs(scale.x), Mathf.Abs(scale.y));
                return new Bounds(WorldCenter, new Vector3(diameter, diameter, 0f));
            }
        }

        public override bool OverlapPoint(Vector2 point)
        {
            Bounds b = bounds;
            return ((Vector2)point - (Vector2)b.center).sqrMagnitude <= b.size.x * b.size.x / 4f;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;

        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics2D
    {
        // With a zero direction: the enabled collider of an active scene object that holds the
        // point; where several do, the one nearest the camera (lowest z), then the latest made.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            Collider2D best = null;
            foreach (GameObject go in EngineHost.SceneObjects)
            {
                if (!go.activeInHierarchy) continue;
                foreach (Collider2D collider in go.GetComponents<Collider2D>())
                {
                    if (!collider.enabled || !collider.OverlapPoint(origin)) continue;
                    if (best == null || collider.transform.position.z < best.transform.position.z
                        || (collider.transform.position.z == best.transform.position.z && collider.m_id > best.m_id))
                        best = collider;
                }
            }
            RaycastHit2D hit = new RaycastHit2D();
            hit.collider = best;
            hit.point = origin;
            return hit;
        }
    }
}
