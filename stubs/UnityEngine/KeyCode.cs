// A plain stand-in for the Unity engine's KeyCode, not the engine: the keys that the scripts read.
namespace UnityEngine
{
    public enum KeyCode
    {
        RightArrow,
        LeftArrow
    }
}
