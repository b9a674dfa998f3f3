// A plain stand-in for the Unity engine's Debug, not the engine: logs to the console.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
