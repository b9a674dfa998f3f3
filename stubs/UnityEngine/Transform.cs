// A plain stand-in for the Unity engine's Transform, not the engine: a position and Euler angles.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public Vector3 right
        {
            get { return new Vector3(1, 0, 0); }
        }

        public Vector3 up
        {
            get { return new Vector3(0, 1, 0); }
        }

        public void Rotate(float x, float y, float z)
        {
            eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
        }
    }
}
