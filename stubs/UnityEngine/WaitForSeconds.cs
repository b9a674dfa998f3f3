// A plain stand-in for the Unity engine's WaitForSeconds, not the engine: Engine.Frame counts it down.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }
}
