// Stand-in for UnityEngine physics (Collider kinds, Rigidbody2D, Physics, Physics2D): bounds tests, a plain integrator, 2D contact messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D { Force = 0, Impulse = 1 }

    public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1, Static = 2 }

    [Flags]
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezePosition = 3, FreezeRotation = 4, FreezeAll = 7 }

    public enum QueryTriggerInteraction { UseGlobal = 0, Ignore = 1, Collide = 2 }

    // ------------------------------------------------------------------ 3D colliders (bounds only)

    public class Collider : Component
    {
        private bool _Enabled = true;

        public bool enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        public bool isTrigger { get; set; }

        protected virtual Bounds LocalBounds
        {
            get { return new Bounds(); }
        }

        /// <summary>World-space axis-aligned box around the collider's shape.</summary>
        public Bounds bounds
        {
            get { return Renderer.WorldBounds(transform, LocalBounds); }
        }

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float distance;
            // Only the world bounds are tested, not the real shape, and a ray starting inside the
            // box hits at distance 0, unlike Unity, whose raycasts do not detect colliders that
            // contain the ray's origin.
            if (!PhysicsMath.RayBox(ray, bounds, out distance) || distance > maxDistance)
            {
                return false;
            }
            hitInfo = new RaycastHit(this, ray.GetPoint(distance), distance);
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        protected override Bounds LocalBounds
        {
            get { return new Bounds(center, size); }
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        protected override Bounds LocalBounds
        {
            // A sphere is tested as its bounding cube, so rays can hit the empty corners, unlike
            // Unity, which tests the sphere itself.
            get { return new Bounds(center, Vector3.one * (radius * 2f)); }
        }
    }

    public struct RaycastHit
    {
        private Collider _Collider;

        internal RaycastHit(Collider collider, Vector3 point, float distance)
        {
            _Collider = collider;
            this.point = point;
            this.distance = distance;
            // The normal is always Vector3.back here, unlike Unity, which gives the surface normal
            // at the hit point.
            normal = Vector3.back;
        }

        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get { return _Collider; } }
        public Transform transform { get { return _Collider != null ? _Collider.transform : null; } }
    }

    /// <summary>Raycasts test the world-space bounds of enabled colliders on active objects.</summary>
    public static class Physics
    {
        public static bool queriesHitTriggers { get; set; } = true;

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            return RaycastAll(ray, maxDistance, layerMask, QueryTriggerInteraction.UseGlobal);
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            var hits = new List<RaycastHit>();
            foreach (Object o in ObjectRegistry.FindObjectsOfType(typeof(Collider), false))
            {
                var c = (Collider)o;
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0)
                {
                    continue;
                }
                if (c.isTrigger && (queryTriggerInteraction == QueryTriggerInteraction.Ignore || (queryTriggerInteraction == QueryTriggerInteraction.UseGlobal && !queriesHitTriggers)))
                {
                    continue;
                }
                RaycastHit hit;
                if (c.Raycast(ray, out hit, maxDistance))
                {
                    hits.Add(hit);
                }
            }
            // Hits are sorted nearest first; Unity leaves the order of RaycastAll results
            // undefined, so callers that rely on this order behave differently there.
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
            return hits.Length > 0;
        }
    }

    internal static class PhysicsMath
    {
        /// <summary>Slab test of a ray against a box; distance 0 when the origin is inside.</summary>
        public static bool RayBox(Ray ray, Bounds box, out float distance)
        {
            distance = 0f;
            float tMin = 0f, tMax = float.PositiveInfinity;
            Vector3 o = ray.origin, d = ray.direction, min = box.min, max = box.max;
            for (int axis = 0; axis < 3; axis++)
            {
                float oa = o[axis], da = d[axis];
                if (Math.Abs(da) < 1e-9f)
                {
                    if (oa < min[axis] || oa > max[axis])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (min[axis] - oa) / da, t2 = (max[axis] - oa) / da;
                if (t1 > t2)
                {
                    float s = t1;
                    t1 = t2;
                    t2 = s;
                }
                tMin = Math.Max(tMin, t1);
                tMax = Math.Min(tMax, t2);
                if (tMin > tMax)
                {
                    return false;
                }
            }
            distance = tMin;
            return true;
        }
    }

    // ------------------------------------------------------------------ 2D

    public class PhysicsMaterial2D : Object
    {
    }

    /// <summary>
    /// A 2D shape on its object: overlap tests use world-space shapes (boxes as their axis-aligned
    /// bounds, circles scaled by the larger of the x/y scales).
    /// </summary>
    public class Collider2D : Behaviour
    {
        public Collider2D()
        {
            Physics2D.EnsureHooked();
        }

        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        public PhysicsMaterial2D sharedMaterial { get; set; }

        public Rigidbody2D attachedRigidbody
        {
            get { return GetComponentInParent<Rigidbody2D>(); }
        }

        internal virtual Bounds LocalBounds
        {
            get { return new Bounds(offset, Vector3.zero); }
        }

        public Bounds bounds
        {
            get { return Renderer.WorldBounds(transform, LocalBounds); }
        }

        internal virtual bool IsCircle
        {
            get { return false; }
        }

        internal Vector2 WorldCenter
        {
            get { return transform.TransformPoint(offset); }
        }

        internal virtual float WorldRadius
        {
            get { return 0f; }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public float edgeRadius { get; set; }

        internal override Bounds LocalBounds
        {
            get { return new Bounds(offset, new Vector3(size.x + edgeRadius * 2f, size.y + edgeRadius * 2f, 0f)); }
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        internal override Bounds LocalBounds
        {
            get { return new Bounds(offset, new Vector3(radius * 2f, radius * 2f, 0f)); }
        }

        internal override bool IsCircle
        {
            get { return true; }
        }

        internal override float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
            }
        }
    }

    public struct ContactPoint2D
    {
        public Vector2 point { get; internal set; }
        public Vector2 normal { get; internal set; }
        public Collider2D collider { get; internal set; }
        public Collider2D otherCollider { get; internal set; }
    }

    /// <summary>What OnCollision*2D receives: collider is the other object's collider, otherCollider this one's.</summary>
    public class Collision2D
    {
        internal Collision2D(Collider2D self, Collider2D other)
        {
            otherCollider = self;
            collider = other;
            // One contact only: its point is the middle of the overlap of the two world bounds and
            // its normal points from the other collider's center to this one's, unlike Unity,
            // which reports the real contact points and surface normals.
            Vector2 point = Physics2D.ContactPoint(self, other);
            Vector2 normal = ((Vector2)self.WorldCenter - (Vector2)other.WorldCenter).normalized;
            contacts = new[] { new ContactPoint2D { point = point, normal = normal, collider = other, otherCollider = self } };
            Rigidbody2D a = self.attachedRigidbody, b = other.attachedRigidbody;
            relativeVelocity = (b != null ? b.velocity : Vector2.zero) - (a != null ? a.velocity : Vector2.zero);
        }

        public Collider2D collider { get; private set; }
        public Collider2D otherCollider { get; private set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public ContactPoint2D[] contacts { get; private set; }
        public Vector2 relativeVelocity { get; private set; }
        public bool enabled { get { return true; } }
    }

    /// <summary>
    /// A body integrated on each fixed step: Dynamic bodies take gravity·gravityScale, forces and drag;
    /// Kinematic bodies move by their velocity; MovePosition/MoveRotation land on the next step.
    /// </summary>
    public class Rigidbody2D : Component
    {
        private Vector2 _Force;
        private float _Torque;
        private bool _HasMovePosition;
        private Vector2 _MovePosition;
        private bool _HasMoveRotation;
        private float _MoveRotation;
        private bool _Sleeping;
        /// <summary>
        /// Mass is fixed at 1 and cannot be set, unlike Unity, where mass is configurable and can
        /// be derived from collider density.
        /// </summary>
        private const float _Mass = 1f;

        public Rigidbody2D()
        {
            Physics2D.EnsureHooked();
        }

        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public float gravityScale { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public RigidbodyType2D bodyType { get; set; }
        public bool simulated { get; set; } = true;
        public bool freezeRotation { get; set; }
        public RigidbodyConstraints2D constraints { get; set; }
        public Vector2 centerOfMass { get; set; }
        public PhysicsMaterial2D sharedMaterial { get; set; }

        public float inertia
        {
            get { return _Mass * 0.1f; }
            // The setter ignores its value and the getter always gives 0.1, unlike Unity, where
            // inertia can be assigned and otherwise follows the attached colliders.
            set { }
        }

        public bool isKinematic
        {
            get { return bodyType == RigidbodyType2D.Kinematic; }
            set { bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }
        }

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        public float rotation
        {
            get { return transform.eulerAngles.z; }
            set { Vector3 e = transform.eulerAngles; transform.eulerAngles = new Vector3(e.x, e.y, value); }
        }

        public Vector2 worldCenterOfMass
        {
            get { return transform.TransformPoint(centerOfMass); }
        }

        public void AddForce(Vector2 force) { AddForce(force, ForceMode2D.Force); }

        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            if (bodyType != RigidbodyType2D.Dynamic)
            {
                return;
            }
            if (mode == ForceMode2D.Impulse)
            {
                velocity += force / _Mass;
            }
            else
            {
                _Force += force;
            }
            _Sleeping = false;
        }

        public void AddRelativeForce(Vector2 relativeForce, ForceMode2D mode)
        {
            AddForce(transform.TransformDirection(relativeForce), mode);
        }

        public void AddForceAtPosition(Vector2 force, Vector2 position, ForceMode2D mode)
        {
            AddForce(force, mode);
            Vector2 arm = position - worldCenterOfMass;
            AddTorque(arm.x * force.y - arm.y * force.x, mode);
        }

        public void AddTorque(float torque, ForceMode2D mode)
        {
            if (bodyType != RigidbodyType2D.Dynamic)
            {
                return;
            }
            // Torque in the engine's units turns into degrees per second.
            if (mode == ForceMode2D.Impulse)
            {
                angularVelocity += torque / inertia * Mathf.Rad2Deg;
            }
            else
            {
                _Torque += torque;
            }
            _Sleeping = false;
        }

        internal override void OnAfterClone()
        {
            _Force = Vector2.zero;
            _Torque = 0f;
            _HasMovePosition = false;
            _HasMoveRotation = false;
        }

        public void MovePosition(Vector2 position)
        {
            _HasMovePosition = true;
            _MovePosition = position;
        }

        public void MoveRotation(float angle)
        {
            _HasMoveRotation = true;
            _MoveRotation = angle;
        }

        public void Sleep() { _Sleeping = true; }
        public void WakeUp() { _Sleeping = false; }
        public bool IsSleeping() { return _Sleeping; }
        public bool IsAwake() { return !_Sleeping; }

        /// <summary>
        /// Bodies only move; overlapping bodies are never pushed apart or bounced, unlike Unity,
        /// which resolves collisions. A body also never falls asleep on its own here, whereas Unity
        /// puts resting bodies to sleep by default.
        /// </summary>
        internal void Step(float dt)
        {
            if (!simulated || bodyType == RigidbodyType2D.Static)
            {
                _Force = Vector2.zero;
                _Torque = 0f;
                return;
            }
            Vector2 v = velocity;
            float w = angularVelocity;
            if (bodyType == RigidbodyType2D.Dynamic && !_Sleeping)
            {
                v += (Physics2D.gravity * gravityScale + _Force / _Mass) * dt;
                v *= 1f / (1f + drag * dt);
                w += _Torque / inertia * Mathf.Rad2Deg * dt;
                w *= 1f / (1f + angularDrag * dt);
            }
            if ((constraints & RigidbodyConstraints2D.FreezePositionX) != 0)
            {
                v.x = 0f;
            }
            if ((constraints & RigidbodyConstraints2D.FreezePositionY) != 0)
            {
                v.y = 0f;
            }
            if (freezeRotation || (constraints & RigidbodyConstraints2D.FreezeRotation) != 0)
            {
                w = 0f;
            }
            velocity = v;
            angularVelocity = w;
            _Force = Vector2.zero;
            _Torque = 0f;

            if (_HasMovePosition)
            {
                position = _MovePosition;
                _HasMovePosition = false;
            }
            else if (!_Sleeping && v != Vector2.zero)
            {
                position += v * dt;
            }
            if (_HasMoveRotation)
            {
                rotation = _MoveRotation;
                _HasMoveRotation = false;
            }
            else if (!_Sleeping && w != 0f)
            {
                rotation += w * dt;
            }
        }
    }

    /// <summary>
    /// Queries over the enabled 2D colliders of active scene objects, and the fixed-step pass: bodies are
    /// integrated, then every overlapping pair of colliders on different objects gets
    /// OnTriggerEnter2D/Stay2D/Exit2D (either one a trigger) or OnCollisionEnter2D/Stay2D/Exit2D, on both objects.
    /// </summary>
    public static class Physics2D
    {
        private static bool _Hooked;
        private static readonly Dictionary<long, Contact> _Contacts = new Dictionary<long, Contact>();

        private sealed class Contact
        {
            public Collider2D A;
            public Collider2D B;
            public bool Trigger;
        }

        public static Vector2 gravity { get; set; } = new Vector2(0f, -9.81f);

        internal static void EnsureHooked()
        {
            if (!_Hooked)
            {
                _Hooked = true;
                EngineHost.OnFixedStep += FixedStep;
                EngineHost.OnReset += ResetAll;
            }
        }

        internal static List<Collider2D> LiveColliders()
        {
            EnsureHooked();
            var result = new List<Collider2D>();
            foreach (Object o in ObjectRegistry.FindObjectsOfType(typeof(Collider2D), false))
            {
                var c = (Collider2D)o;
                if (c.enabled)
                {
                    result.Add(c);
                }
            }
            return result;
        }

        public static bool GetIgnoreLayerCollision(int layer1, int layer2)
        {
            // Always false: layers never exclude pairs in this stub, unlike Unity, which answers
            // from the layer collision matrix.
            return false;
        }

        private static long PairKey(Collider2D a, Collider2D b)
        {
            int x = a.GetInstanceID(), y = b.GetInstanceID();
            return x < y ? ((long)x << 32) | (uint)y : ((long)y << 32) | (uint)x;
        }

        internal static bool Overlaps(Collider2D a, Collider2D b)
        {
            if (a.IsCircle && b.IsCircle)
            {
                float r = a.WorldRadius + b.WorldRadius;
                return ((Vector2)a.WorldCenter - (Vector2)b.WorldCenter).sqrMagnitude <= r * r;
            }
            if (a.IsCircle || b.IsCircle)
            {
                Collider2D circle = a.IsCircle ? a : b, box = a.IsCircle ? b : a;
                Bounds bb = box.bounds;
                Vector2 c = circle.WorldCenter;
                var closest = new Vector2(Mathf.Clamp(c.x, bb.min.x, bb.max.x), Mathf.Clamp(c.y, bb.min.y, bb.max.y));
                return (closest - c).sqrMagnitude <= circle.WorldRadius * circle.WorldRadius;
            }
            Bounds ab = a.bounds, bbx = b.bounds;
            return ab.min.x <= bbx.max.x && ab.max.x >= bbx.min.x && ab.min.y <= bbx.max.y && ab.max.y >= bbx.min.y;
        }

        internal static Vector2 ContactPoint(Collider2D a, Collider2D b)
        {
            Bounds ab = a.bounds, bb = b.bounds;
            float x0 = Math.Max(ab.min.x, bb.min.x), x1 = Math.Min(ab.max.x, bb.max.x);
            float y0 = Math.Max(ab.min.y, bb.min.y), y1 = Math.Min(ab.max.y, bb.max.y);
            return new Vector2((x0 + x1) * 0.5f, (y0 + y1) * 0.5f);
        }

        private static bool SameBody(Collider2D a, Collider2D b)
        {
            if (a.gameObject == b.gameObject)
            {
                return true;
            }
            Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
            return ra != null && ra == rb;
        }

        private static void FixedStep()
        {
            float dt = Time.fixedDeltaTime;
            foreach (Object o in ObjectRegistry.FindObjectsOfType(typeof(Rigidbody2D), false))
            {
                ((Rigidbody2D)o).Step(dt);
            }

            List<Collider2D> live = LiveColliders();
            var current = new Dictionary<long, Contact>();
            for (int i = 0; i < live.Count; i++)
            {
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider2D a = live[i], b = live[j];
                    // Any two overlapping colliders on different bodies are paired, even when
                    // neither has a Rigidbody2D and whatever their layers, unlike Unity, where a
                    // contact needs at least one Rigidbody2D.
                    if (!SameBody(a, b) && Overlaps(a, b))
                    {
                        current[PairKey(a, b)] = new Contact { A = a, B = b, Trigger = a.isTrigger || b.isTrigger };
                    }
                }
            }

            var previous = new Dictionary<long, Contact>(_Contacts);
            _Contacts.Clear();
            foreach (KeyValuePair<long, Contact> pair in current)
            {
                _Contacts[pair.Key] = pair.Value;
                Contact before;
                bool stay = previous.TryGetValue(pair.Key, out before) && before.Trigger == pair.Value.Trigger;
                Deliver(pair.Value, stay ? "Stay" : "Enter");
            }
            foreach (KeyValuePair<long, Contact> pair in previous)
            {
                Contact now;
                if (!current.TryGetValue(pair.Key, out now) || now.Trigger != pair.Value.Trigger)
                {
                    Deliver(pair.Value, "Exit");
                }
            }
        }

        private static void Deliver(Contact c, string phase)
        {
            if (c.A == null || c.B == null)
            {
                return;
            }
            if (c.Trigger)
            {
                Messages.Send(c.A.gameObject, "OnTrigger" + phase + "2D", c.B);
                Messages.Send(c.B.gameObject, "OnTrigger" + phase + "2D", c.A);
            }
            else
            {
                Messages.Send(c.A.gameObject, "OnCollision" + phase + "2D", new Collision2D(c.A, c.B));
                Messages.Send(c.B.gameObject, "OnCollision" + phase + "2D", new Collision2D(c.B, c.A));
            }
        }

        internal static void ResetAll()
        {
            _Contacts.Clear();
        }
    }
}
