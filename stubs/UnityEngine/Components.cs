// Plain stand-in of the game engine's built-in components and assets. Physics is not simulated:
// a Rigidbody only keeps its velocities; sound and rendering are not played, only reported.
using System;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float maxAngularVelocity = 7;
        public bool isKinematic;

        /// <summary>Both modes change the velocity at once (the body's mass is 1).</summary>
        public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force;

        public void AddTorque(float x, float y, float z, ForceMode mode) => angularVelocity = angularVelocity + new Vector3(x, y, z);
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class CapsuleCollider : Collider { }

    public class Collision
    {
        internal Collision(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play() => Console.WriteLine("sound " + clip?.name);

        public void PlayOneShot(AudioClip oneShot) => Console.WriteLine("sound " + oneShot?.name);
    }

    public class Camera : Behaviour
    {
        public DepthTextureMode depthTextureMode;
    }

    public class Canvas : Behaviour { }

    public class Shader : Object
    {
        public bool isSupported = true;
    }

    public class Material : Object
    {
        public Material(Shader shader) => this.shader = shader;

        public Shader shader { get; }
        public HideFlags hideFlags;
    }
}
