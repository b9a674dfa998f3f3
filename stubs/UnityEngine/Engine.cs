// Engine stand-in only, not part of Unity: plays frames of the in-memory scene the way the engine
// calls the scripts, for the host's part (the example and the tests).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal const BindingFlags AnyAccess = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly HashSet<Component> Started = new HashSet<Component>();
        private static readonly List<Routine> Routines = new List<Routine>();

        internal class Routine
        {
            public GameObject Owner;
            public IEnumerator Steps;
            public float Wait;
        }

        /// <summary>
        /// Plays one frame: Start where not yet run, Update, the coroutines that are due (one started in
        /// this frame waits from the next), then the rigidbodies.
        /// </summary>
        public static void Frame(float seconds)
        {
            GameObject[] scene = Objects.ToArray();
            Routine[] waiting = Routines.ToArray();
            foreach (GameObject owner in scene)
            {
                foreach (Component component in owner.Components.ToArray())
                {
                    if (IsLive(owner) && Started.Add(component) && Call(component, "Start") is IEnumerator steps)
                    {
                        ((MonoBehaviour)component).StartCoroutine(steps);
                    }
                }
            }
            foreach (GameObject owner in scene)
            {
                foreach (Component component in owner.Components.ToArray())
                {
                    if (IsLive(owner) && Started.Contains(component))
                    {
                        Call(component, "Update");
                    }
                }
            }
            foreach (Routine routine in waiting)
            {
                routine.Wait -= seconds;
                if (!IsLive(routine.Owner) || routine.Wait <= 0.0001f)
                {
                    Routines.Remove(routine);
                    if (IsLive(routine.Owner))
                    {
                        Resume(routine);
                    }
                }
            }
            // Rigidbodies move once per frame by that frame's seconds, after Update and the
            // coroutines; Unity instead steps physics on its fixed timestep, zero or more times a
            // frame, before Update.
            foreach (GameObject owner in Objects.ToArray())
            {
                Rigidbody body = owner.GetComponent<Rigidbody>();
                if (body != null && IsLive(owner))
                {
                    body.Step(seconds);
                }
            }
        }

        /// <summary>
        /// A clean start: no objects, coroutines, held keys, loaded level or PlayerPrefs.
        /// </summary>
        public static void Reset()
        {
            Unload();
            PlayerPrefs.Ints.Clear();
            PlayerPrefs.Strings.Clear();
            Input.Held.Clear();
            Application.loadedLevelName = null;
        }

        internal static void Unload()
        {
            Objects.Clear();
            Routines.Clear();
            Started.Clear();
        }

        internal static bool IsLive(GameObject owner)
        {
            return owner.activeSelf && Objects.Contains(owner);
        }

        internal static void Resume(Routine routine)
        {
            if (routine.Steps.MoveNext())
            {
                WaitForSeconds wait = routine.Steps.Current as WaitForSeconds;
                routine.Wait = wait == null ? 0 : wait.Seconds;
                Routines.Add(routine);
            }
        }

        private static object Call(Component component, string methodName)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, AnyAccess, Type.EmptyTypes);
            return method == null ? null : method.Invoke(component, null);
        }
    }
}
