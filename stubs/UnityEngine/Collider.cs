// A plain stand-in for the Unity engine's Collider, not the engine: triggers are sent with SendMessage.
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
