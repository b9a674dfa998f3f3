// A plain stand-in for the Unity engine's Rigidbody, not the engine: mass 1, gravity 9.81 down.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        private Vector3 force;

        public void AddForce(Vector3 added)
        {
            force = new Vector3(force.x + added.x, force.y + added.y, force.z + added.z);
        }

        /// <summary>
        /// Unlike Unity's physics, nothing collides here, and each frame is one plain Euler step.
        /// </summary>
        internal void Step(float seconds)
        {
            velocity = new Vector3(velocity.x + force.x * seconds, velocity.y + (force.y - 9.81f) * seconds, velocity.z + force.z * seconds);
            force = new Vector3(0, 0, 0);
            Vector3 at = transform.position;
            transform.position = new Vector3(at.x + velocity.x * seconds, at.y + velocity.y * seconds, at.z + velocity.z * seconds);
        }
    }
}
