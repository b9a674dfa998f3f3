// A plain stand-in for the Unity engine's UI Text, not the engine: the label's string.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
