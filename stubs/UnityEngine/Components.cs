// Stand-in of the Unity engine, written from what the game's scripts call: components that hold their
// state, with no physics simulation, rendering or layout.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
    }

    public class MeshRenderer : Component
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;

        // A force acts for one physics step, 0.02 s by the engine's default.
        public void AddForce(Vector3 force) => velocity = velocity + force * (0.02f / mass);

        // Away from the centre, falling off linearly to nothing at the radius; upwardsModifier lowers
        // the centre.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            explosionPosition.y -= upwardsModifier;
            Vector3 away = transform.position - explosionPosition;
            float distance = away.magnitude;
            if (distance < explosionRadius)
            {
                AddForce(away * (explosionForce * (1f - distance / explosionRadius) / distance));
            }
        }
    }

    public class Collision(GameObject other)
    {
        public GameObject gameObject => other;
        public Transform transform => other.transform;
    }

    public class ScriptableObject : Object
    {
    }

    public class Texture2D : Object
    {
    }

    public class SerializeField : System.Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
