// A plain stand-in for the Unity engine's Random, not the engine.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random Source = new System.Random();

        public static int Range(int min, int max)
        {
            return Source.Next(min, max);
        }
    }
}
