// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that the
// scripts in src/, the example and the tests call. It keeps the engine's state in memory and
// writes what the game does (logs, addresses opened, quit) on standard output.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject { get; internal set; }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class GameObject
    {
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public string tag;

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        // Makes the component on this object and wakes it, as the engine does.
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Call(component, "Awake", null);
            return component;
        }

        // Calls the method of that name, private too, on each of this object's components.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour component in components)
            {
                Call(component, methodName, value);
            }
        }

        private static void Call(MonoBehaviour component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method != null)
            {
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Application
    {
        // The game's id, as a build's player settings hold it.
        public static string identifier = "com.example.program";

        public static void Quit()
        {
            Console.WriteLine("quit");
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }

        public static void LoadLevel(int index)
        {
            SceneManagement.SceneManager.asked = index.ToString();
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        private static KeyCode? down;

        public static bool GetKeyDown(KeyCode key)
        {
            return down == key;
        }

        // Holds the key down for one frame: frame sees it, and what comes after does not.
        public static void Press(KeyCode key, Action frame)
        {
            down = key;
            frame();
            down = null;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("log: " + message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene asked for since the engine last loaded one: its name, or its build index.
        public static string asked;

        public static void LoadScene(string sceneName)
        {
            asked = sceneName;
        }
    }
}

namespace UnityEngine.UI
{
}
