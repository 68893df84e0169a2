// Stand-in for Unity's engine: the built-in components that the scripts use. Each keeps the state it
// is given; there is no renderer, physics solver or sound.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Transform parent { get; set; }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; }
    }

    public struct LayerMask
    {
    }

    public enum ForceMode
    {
        Impulse
    }

    public class Rigidbody : Component
    {
        public float mass { get; set; } = 1;
        public Vector3 velocity { get; set; }

        public void AddForce(Vector3 force, ForceMode mode) => velocity += force / mass;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class CapsuleCollider : Collider
    {
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;

        internal Collision(GameObject other) => gameObject = other;
    }

    public class CharacterController : Collider
    {
        /// <summary>The floor is flat, at y = 0.</summary>
        public bool isGrounded => transform.position.y <= 0;

        public void Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            if (p.y < 0) p.y = 0;
            transform.position = p;
        }
    }

    public static class Physics
    {
        /// <summary>The floor at y = 0 is the only ground; the mask picks no layers here.</summary>
        public static bool CheckSphere(Vector3 position, float radius, LayerMask layerMask) => position.y - radius <= 0;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public void SetTrigger(string name) => bools[name] = true;
        public void SetFloat(string name, float value) => floats[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
    }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;
    }
}
