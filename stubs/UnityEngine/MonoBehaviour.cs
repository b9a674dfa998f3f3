// A plain stand-in for the Unity engine's MonoBehaviour, not the engine: Engine.Frame calls its methods.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            if (gameObject.activeSelf)
            {
                Engine.Resume(new Engine.Routine { Owner = gameObject, Steps = routine });
            }
        }
    }
}
