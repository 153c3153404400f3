// A plain stand-in for the Unity engine API that the game's scripts call; it is not the engine.
// It keeps a hierarchy of GameObjects and their components, runs Awake and sent messages by
// reflection, and hands JSON on to System.Text.Json. No rendering, input or scene loading.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// A part of a GameObject.
    /// </summary>
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get
            {
                return gameObject.transform;
            }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Looks at its own GameObject first, then at the children, depth first.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class
        {
            T found = gameObject.GetComponent<T>();
            for (int i = 0; found == null && i < transform.childCount; i++)
            {
                found = transform.GetChild(i).GetComponentInChildren<T>();
            }
            return found;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    /// <summary>
    /// The place of a GameObject in the hierarchy.
    /// </summary>
    public class Transform : Component
    {
        private Transform mParent;
        private readonly List<Transform> mChildren = new List<Transform>();

        public int childCount
        {
            get
            {
                return mChildren.Count;
            }
        }

        public Transform GetChild(int index)
        {
            return mChildren[index];
        }

        public void SetParent(Transform parent)
        {
            if (mParent != null)
            {
                mParent.mChildren.Remove(this);
            }
            mParent = parent;
            if (parent != null)
            {
                parent.mChildren.Add(this);
            }
        }
    }

    /// <summary>
    /// An object of the scene: a Transform and the components added to it.
    /// </summary>
    public class GameObject
    {
        private readonly List<Component> mComponents = new List<Component>();
        private bool mActive = true;

        public GameObject()
        {
            AddComponent<Transform>();
        }

        public Transform transform
        {
            get
            {
                return (Transform)mComponents[0];
            }
        }

        public bool activeSelf
        {
            get
            {
                return mActive;
            }
        }

        public void SetActive(bool value)
        {
            mActive = value;
        }

        /// <summary>
        /// Adds the component and calls its Awake, as the engine does.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            mComponents.Add(component);
            Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in mComponents)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Calls the method of that name, public or not, on each component that has one.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in mComponents.ToArray())
            {
                Call(component, methodName);
            }
        }

        private static void Call(Component component, string methodName)
        {
            for (Type type = component.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public |
                    BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(component, null);
                    return;
                }
            }
        }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The folder named by PERSISTENT_DATA_PATH, else the current folder.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                return string.IsNullOrEmpty(path) ? Directory.GetCurrentDirectory() : path;
            }
        }
    }

    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions mOptions = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, mOptions);
        }
    }

    public static class Random
    {
        private static readonly System.Random mRandom = new System.Random();

        /// <summary>
        /// A whole number from min up to, but not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return mRandom.Next(min, max);
        }
    }

    public enum KeyCode
    {
        Space
    }

    /// <summary>
    /// There is no keyboard here: no key is ever pressed.
    /// </summary>
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return false;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;
        public int order;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }
}
