// A plain stand-in for the Unity engine's GameObject, not the engine: an object of the in-memory scene.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        internal readonly List<Component> Components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            Engine.Objects.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// Only the flag changes here, while Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            Components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return Components.OfType<T>().FirstOrDefault();
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in Components.ToArray())
            {
                if (!Engine.IsLive(this))
                {
                    return;
                }
                MethodInfo method = component.GetType().GetMethod(methodName, Engine.AnyAccess);
                // Unity's SendMessage logs an error when no component has the method, but this
                // stub skips silently.
                if (method != null)
                {
                    method.Invoke(component, new[] { value });
                }
            }
        }
    }
}
