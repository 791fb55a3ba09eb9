// Stand-in for the Unity engine: only what the scripts call. No renderer, physics or scenes;
// GameObject.Tick is the frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public Transform transform { get { return this.gameObject.transform; } }
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;
        internal bool started;
    }

    public class Transform
    {
        public Vector3 position, eulerAngles;
    }

    public class GameObject
    {
        internal static List<GameObject> scene = new List<GameObject>();
        private List<Component> components = new List<Component>();
        public Transform transform = new Transform();
        public bool activeSelf = true;

        public GameObject()
        {
            scene.Add(this);
        }

        public void SetActive(bool value)
        {
            this.activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            this.components.Add(component);
            // Awake runs here even on an inactive object; Unity waits until the object is active.
            Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            return this.GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return this.components.OfType<T>().ToArray();
        }

        /// <summary>
        /// This reaches inactive objects too and silently skips components that lack the method;
        /// Unity sends no messages to inactive objects.
        /// </summary>
        public void SendMessage(string name)
        {
            foreach (Component component in this.GetComponents<Component>())
            {
                Call(component, name);
            }
        }

        private static void Call(Component component, string name)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            component.GetType().GetMethod(name, flags, Type.EmptyTypes)?.Invoke(component, null);
        }

        public static void Tick(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (GameObject gameObject in scene.ToArray())
            {
                foreach (MonoBehaviour behaviour in gameObject.GetComponents<MonoBehaviour>())
                {
                    if (gameObject.activeSelf && behaviour.enabled)
                    {
                        if (!behaviour.started)
                        {
                            behaviour.started = true;
                            Call(behaviour, "Start");
                        }
                        Call(behaviour, "Update");
                    }
                }
            }
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static float Clamp01(float f)
        {
            return Math.Clamp(f, 0f, 1f);
        }

        /// <summary>
        /// When the difference is exactly 180 degrees this gives -180, where Unity's DeltaAngle
        /// gives 180.
        /// </summary>
        public static float DeltaAngle(float current, float target)
        {
            return ((target - current) % 360f + 540f) % 360f - 180f;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static string loadedLevelName;

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        /// <summary>
        /// This only empties the object list and records the name; Unity loads the scene's objects.
        /// </summary>
        public static void LoadLevel(string name)
        {
            GameObject.scene.Clear();
            loadedLevelName = name;
            Console.WriteLine("LoadLevel " + name);
        }
    }
}
