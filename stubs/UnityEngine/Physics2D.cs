// Stand-in for the Unity engine (UnityEngine): 2D physics without simulation. Colliders answer
// point and ray queries from their shape, placed by their object's position, rotation and scale;
// bodies and joints hold their values (a joint's translation and limit state are read off the
// positions); collision and trigger messages are sent by the host with SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        int mask;

        public static implicit operator int(LayerMask m) => m.mask;
        public static implicit operator LayerMask(int i) => new LayerMask { mask = i };

        static readonly string[] builtinNames = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        /// <summary>
        /// Only the names in builtinNames are known, so a layer named in the project's settings
        /// gives -1 here, while Unity returns its index. null also gives -1 here.
        /// </summary>
        public static int NameToLayer(string layerName) => layerName == null ? -1 : Array.IndexOf(builtinNames, layerName);
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }

        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody2D rb = t.GetComponent<Rigidbody2D>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }

        // The shape as a polygon in world space (for a circle: its bounding square).
        internal abstract Vector2[] WorldOutline();
        internal virtual bool Contains(Vector2 p) => Geometry.InPolygon(WorldOutline(), p);
        // Distance along a unit direction to where the ray enters the shape (0 if it starts inside), or NaN.
        internal virtual float RayEntry(Vector2 origin, Vector2 dir) => Geometry.RayPolygon(WorldOutline(), origin, dir);

        internal Vector2[] ToWorld(Vector2[] local)
        {
            var w = new Vector2[local.Length];
            for (int i = 0; i < local.Length; i++) w[i] = transform.LocalToWorld(local[i]);
            return w;
        }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;

        internal override Vector2[] WorldOutline()
        {
            float hx = size.x / 2, hy = size.y / 2;
            return ToWorld(new[] { new Vector2(-hx, -hy), new Vector2(hx, -hy), new Vector2(hx, hy), new Vector2(-hx, hy) });
        }
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        Vector2 Center => transform.position;
        float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); } }

        internal override Vector2[] WorldOutline()
        {
            Vector2 c = Center; float r = WorldRadius;
            return new[] { c + new Vector2(-r, -r), c + new Vector2(r, -r), c + new Vector2(r, r), c + new Vector2(-r, r) };
        }

        internal override bool Contains(Vector2 p) => (p - Center).sqrMagnitude <= WorldRadius * WorldRadius;

        internal override float RayEntry(Vector2 origin, Vector2 dir)
        {
            Vector2 oc = origin - Center;
            float r = WorldRadius, c = oc.sqrMagnitude - r * r;
            if (c <= 0) return 0;
            float b = Vector2.Dot(oc, dir), disc = b * b - c;
            if (disc < 0) return float.NaN;
            float t = -b - (float)Math.Sqrt(disc);
            return t >= 0 ? t : float.NaN;
        }
    }

    public sealed class PolygonCollider2D : Collider2D
    {
        public Vector2[] points { get; set; } = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };

        internal override Vector2[] WorldOutline() => ToWorld(points);
    }

    static class Geometry
    {
        internal static bool InPolygon(Vector2[] poly, Vector2 p)
        {
            bool inside = false;
            for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
            {
                Vector2 a = poly[i], b = poly[j];
                if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x) inside = !inside;
            }
            if (inside) return true;
            for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)   // points on the edge count
                if (OnSegment(poly[j], poly[i], p)) return true;
            return false;
        }

        static bool OnSegment(Vector2 a, Vector2 b, Vector2 p)
        {
            Vector2 ab = b - a, ap = p - a;
            float cross = ab.x * ap.y - ab.y * ap.x, len = ab.sqrMagnitude;
            if (Math.Abs(cross) > 1e-5f * Math.Max(1f, (float)Math.Sqrt(len))) return false;
            float d = Vector2.Dot(ap, ab);
            return d >= -1e-6f && d <= len + 1e-6f;
        }

        internal static float RayPolygon(Vector2[] poly, Vector2 o, Vector2 d)
        {
            if (InPolygon(poly, o)) return 0;
            float best = float.NaN;
            for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
            {
                Vector2 a = poly[j], e = poly[i] - poly[j];
                float den = d.x * e.y - d.y * e.x;
                if (Math.Abs(den) < 1e-12f) continue;
                Vector2 ao = a - o;
                float t = (ao.x * e.y - ao.y * e.x) / den, s = (ao.x * d.y - ao.y * d.x) / den;
                if (t >= 0 && s >= 0 && s <= 1 && !(t >= best)) best = t;
            }
            return best;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; set; }
        public Vector2 point { get; set; }
    }

    public class Physics2D
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        // Enabled colliders on live, active objects whose layer is in the mask.
        static List<Collider2D> Colliders(int layerMask)
        {
            var list = new List<Collider2D>();
            foreach (GameObject go in Engine.LiveObjects())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (Component c in go.components)
                    if (c is Collider2D col && col.enabled) list.Add(col);
            }
            return list;
        }

        internal static List<Collider2D> At(Vector2 point, int layerMask) => Colliders(layerMask).FindAll(c => c.Contains(point));

        // Topmost: lowest world z, then highest SpriteRenderer sortingOrder, then the newest object.
        internal static bool Above(Collider2D a, Collider2D b)
        {
            float za = a.transform.position.z, zb = b.transform.position.z;
            if (za != zb) return za < zb;
            int oa = Order(a), ob = Order(b);
            if (oa != ob) return oa > ob;
            return a.gameObject.id != b.gameObject.id ? a.gameObject.id > b.gameObject.id : a.id > b.id;
        }

        static int Order(Collider2D c) { SpriteRenderer r = c.GetComponent<SpriteRenderer>(); return r != null ? r.sortingOrder : 0; }

        internal static Collider2D Topmost(List<Collider2D> hits)
        {
            Collider2D best = null;
            foreach (Collider2D c in hits) if (best == null || Above(c, best)) best = c;
            return best;
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => Raycast(origin, direction, Mathf.Infinity, DefaultRaycastLayers);

        // A zero direction is a point test at the origin (the topmost collider there wins);
        // otherwise the nearest collider the ray enters within the distance.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            if (direction.sqrMagnitude < 1e-12f)
            {
                Collider2D top = Topmost(At(origin, layerMask));
                return top == null ? new RaycastHit2D() : new RaycastHit2D { collider = top, point = origin };
            }
            Vector2 dir = direction.normalized;
            Collider2D hit = null;
            float best = float.PositiveInfinity;
            foreach (Collider2D c in Colliders(layerMask))
            {
                float t = c.RayEntry(origin, dir);
                if (float.IsNaN(t) || t > distance) continue;
                if (hit == null || t < best - 1e-6f || (Math.Abs(t - best) <= 1e-6f && Above(c, hit))) { hit = c; best = Math.Min(best, t); }
            }
            return hit == null ? new RaycastHit2D() : new RaycastHit2D { collider = hit, point = origin + dir * best };
        }
    }

    // A body without simulation: position and rotation are its transform's; forces do nothing.
    public sealed class Rigidbody2D : Component
    {
        float heldRotation;

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }

        // The angle as last set (it may go past 360), while the transform still agrees with it.
        public float rotation
        {
            get
            {
                float z = transform.eulerAngles.z;
                if (Math.Abs(Mathf.DeltaAngle(z, heldRotation)) > 1e-3f) heldRotation = z;
                return heldRotation;
            }
            set
            {
                heldRotation = value;
                Vector3 e = transform.eulerAngles;
                transform.eulerAngles = new Vector3(e.x, e.y, value);
            }
        }

        /// <summary>
        /// velocity, angularVelocity, gravityScale and isKinematic are only stored and nothing
        /// moves the body. Unity's simulation moves a dynamic body by its velocity and gravity each
        /// physics step.
        /// </summary>
        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public float gravityScale { get; set; } = 1f;
        public bool isKinematic { get; set; }

        public void MovePosition(Vector2 position) => this.position = position;
        public void MoveRotation(float angle) => rotation = angle;
        public void AddTorque(float torque) { }   // no simulation here
    }

    public class Joint2D : Behaviour
    {
        public Rigidbody2D connectedBody { get; set; }
    }

    public struct JointTranslationLimits2D
    {
        public float min { get; set; }
        public float max { get; set; }
    }

    public enum JointLimitState2D { Inactive = 0, LowerLimit = 1, UpperLimit = 2, EqualLimits = 3 }

    public sealed class SliderJoint2D : Joint2D
    {
        public Vector2 connectedAnchor { get; set; }   // in the connected body's space, or the world without one
        public float angle { get; set; }
        public bool useLimits { get; set; }
        public JointTranslationLimits2D limits { get; set; }

        // How far the body's position is from the connected anchor along the joint's axis.
        public float jointTranslation
        {
            get
            {
                Vector2 a = transform.position;
                Vector2 c = connectedBody != null ? (Vector2)connectedBody.transform.LocalToWorld(connectedAnchor) : connectedAnchor;
                float rad = angle * Mathf.Deg2Rad;
                return Vector2.Dot(a - c, new Vector2((float)Math.Cos(rad), (float)Math.Sin(rad)));
            }
        }

        public JointLimitState2D limitState
        {
            get
            {
                if (!useLimits) return JointLimitState2D.Inactive;
                JointTranslationLimits2D l = limits;
                if (Math.Abs(l.max - l.min) < 1e-4f) return JointLimitState2D.EqualLimits;
                float t = jointTranslation;
                if (t <= l.min + 1e-4f) return JointLimitState2D.LowerLimit;
                if (t >= l.max - 1e-4f) return JointLimitState2D.UpperLimit;
                return JointLimitState2D.Inactive;
            }
        }
    }

    // What OnCollisionEnter2D and the like receive; the host makes one and sends it.
    public class Collision2D
    {
        public Collision2D(Collider2D collider) { this.collider = collider; }

        public Collider2D collider { get; set; }
        public Rigidbody2D rigidbody => collider != null ? collider.attachedRigidbody : null;
        public Transform transform => rigidbody != null ? rigidbody.transform : collider != null ? collider.transform : null;
        public GameObject gameObject => transform != null ? transform.gameObject : null;
    }
}
