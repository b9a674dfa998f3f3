// A plain stand-in for the Unity engine's Application, not the engine: no scene files, the host builds each scene.
namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Engine.Unload();
        }
    }
}
