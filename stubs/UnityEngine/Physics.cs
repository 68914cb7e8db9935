// Stand-in for the Unity engine (UnityEngine): not Unity's code, only what the game's scripts use.
namespace UnityEngine
{
    // Colliders are axis-aligned boxes: center = transform.position,
    // half size = |size * lossyScale| / 2 (x and y only; rotation is ignored).
    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();
        internal virtual Vector2 Size => Vector2.zero;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        internal override Vector2 Size => size;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        internal virtual Vector3 Size => Vector3.zero;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        internal override Vector3 Size => size;
    }

    // MovePosition sets where the next physics step puts the body, stopped at solid colliders. Nothing pushes bodies apart.
    public class Rigidbody2D : Component
    {
        internal bool hasTarget;
        internal Vector2 target;

        public Vector2 position { get => transform.position; set { var z = transform.position.z; transform.position = new Vector3(value.x, value.y, z); } }
        public void MovePosition(Vector2 position) { target = position; hasTarget = true; }
        internal override void ResetClone() => hasTarget = false;
    }

    public class Collision2D
    {
        internal Collision2D(Collider2D other) { collider = other; }
        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;
    }
}
