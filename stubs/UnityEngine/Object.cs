// A plain stand-in for the Unity engine's Object, not the engine: copies and removals happen in memory.
namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.SetActive(original.activeSelf);
            copy.transform.position = original.transform.position;
            foreach (Component component in original.Components)
            {
                copy.Components.Add(component.CopyTo(copy));
            }
            return copy;
        }

        public static void Destroy(GameObject target)
        {
            Engine.Objects.Remove(target);
        }
    }
}
