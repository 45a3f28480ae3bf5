// Stand-in of the Unity engine, written from what the game's scripts call: physics, rendering and UI
// components, which hold their state and do no simulation, rendering or layout.
using System;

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
        // A force acts for one physics step, the engine's default fixed time step.
        const float physicsStep = 0.02f;
        public Vector3 velocity;
        public float mass = 1f;

        public void AddForce(Vector3 force) => velocity = velocity + force * (physicsStep / mass);

        // Pushes away from the centre, falling off linearly to nothing at the radius; upwardsModifier
        // lowers the centre.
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

    public class Collision
    {
        internal Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public class ScriptableObject : Object
    {
    }

    public class Texture2D : Object
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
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
