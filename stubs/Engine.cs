// A plain stand-in for the UnityEngine calls that the game's scripts make; it is not the engine.
// The scene is the list of GameObjects made since the last scene load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            GameObject.scene.Remove(obj as GameObject);
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();

        private List<Component> components = new List<Component>();

        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            scene.Add(this);
        }

        public Transform transform
        {
            get { return GetComponent<Transform>(); }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T) component;
                }
            }

            return null;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject obj in scene)
            {
                if (obj.active && obj.name == name)
                {
                    return obj;
                }
            }

            return null;
        }

        /// <summary>
        /// Calls the named method, private ones too, on each component that has it; the value is
        /// passed when the method takes one.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the coroutine through at once; each yield stands for one frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }
    }

    public class Transform : Component
    {
        private List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent)
        {
            parent.children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public class AsyncOperation
    {
        private string sceneName;

        public float progress;

        internal AsyncOperation(string sceneName)
        {
            this.sceneName = sceneName;
            progress = 0.9f;
        }

        /// <summary>
        /// The scene is loaded at once and held at 0.9; allowing activation makes it the active one.
        /// </summary>
        public bool allowSceneActivation
        {
            set
            {
                if (value)
                {
                    progress = 1f;
                    SceneManagement.SceneManager.LoadScene(sceneName);
                }
            }
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public class PlayerPrefs
    {
        private static Dictionary<string, object> values = new Dictionary<string, object>();

        public static string GetString(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string) value : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int) value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteKey(string key)
        {
            values.Remove(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    /// <summary>
    /// Public fields to and from JSON, through System.Text.Json.
    /// </summary>
    public class JsonUtility
    {
        private static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }

    public class Random
    {
        private static System.Random random = new System.Random();

        /// <summary>
        /// The upper bound is excluded; min comes back when max is not above it.
        /// </summary>
        public static int Range(int min, int max)
        {
            return max > min ? random.Next(min, max) : min;
        }
    }
}
