// Stand-in for the Unity engine's physics (UnityEngine): rigid bodies that the host's physics step
// moves, colliders, and the collision the host hands on with SendMessage. Nothing detects contacts.
namespace UnityEngine
{
    public enum ForceMode
    {
        Force,
        Acceleration
    }

    /// <summary>
    /// A body of mass 1 whose position and rotation are its transform's. Each physics step turns the
    /// forces and gravity into velocity and the velocity into position, unless it is kinematic.
    /// </summary>
    public class Rigidbody : Component
    {
        internal Vector3 force;

        public Vector3 velocity { get; set; }

        public Vector3 angularVelocity { get; set; }

        public bool isKinematic { get; set; }

        public bool useGravity { get; set; } = true;

        public float maxAngularVelocity { get; set; } = 7;

        public Quaternion inertiaTensorRotation { get; set; } = Quaternion.identity;

        public Vector3 position { get { return transform.position; } set { transform.position = value; } }

        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

        public void AddForce(Vector3 value, ForceMode mode = ForceMode.Force)
        {
            force += value;
        }

        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force)
        {
            AddForce(new Vector3(x, y, z), mode);
        }

        public void MovePosition(Vector3 value)
        {
            position = value;
        }

        public void MoveRotation(Quaternion value)
        {
            rotation = value;
        }

        public void ResetInertiaTensor()
        {
        }

        internal void Step(float dt)
        {
            if (!isKinematic)
            {
                var gravity = useGravity ? new Vector3(0, -9.81f, 0) : Vector3.zero;
                velocity += (force + gravity) * dt;
                position += velocity * dt;
                rotation = Quaternion.Euler(rotation.eulerAngles + angularVelocity * (Mathf.Rad2Deg * dt));
            }
            force = Vector3.zero;
        }
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
    }

    public struct ContactPoint
    {
        public Vector3 normal { get; internal set; }
    }

    /// <summary>
    /// A contact as the host delivers it: the other object and the contact's normal.
    /// </summary>
    public class Collision
    {
        public Collision(GameObject other, Vector3 normal)
        {
            gameObject = other;
            contacts = new[] { new ContactPoint { normal = normal } };
        }

        public GameObject gameObject { get; }

        public ContactPoint[] contacts { get; }
    }
}
