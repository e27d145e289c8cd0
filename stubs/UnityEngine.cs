// Stand-in for the hosts: the Unity engine and the Android activity. Not the real engine: it holds only
// the members the game's scripts call, and the activity runs no SDK (it logs each call and never pays).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public static List<Object> keptAcrossScenes = new List<Object>();

        public static void DontDestroyOnLoad(Object target)
        {
            keptAcrossScenes.Add(target);
        }
    }

    public class GameObject : Object
    {
        private List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Invoke(component, "Awake", null);
            return component;
        }

        // Unity's SendMessage: calls the named method of each component, with value when it takes one.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour component in components.ToArray())
                Invoke(component, methodName, value);
        }

        private static void Invoke(MonoBehaviour component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            if (!File.Exists(file))
                return null;
            return new TextAsset { text = File.ReadAllText(file) } as T;
        }
    }

    public static class Application
    {
        public static string loadedLevelName = "";
        public static string persistentDataPath = Path.GetTempPath();
    }

    public enum KeyCode
    {
        Escape = 27,
        Home = 278
    }

    public static class Input
    {
        private static List<KeyCode> keysDown = new List<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        // One frame of the player with key held down, in which no fixed step runs: target gets Update, then
        // the key is up again.
        public static void HoldForFrame(KeyCode key, GameObject target)
        {
            keysDown.Add(key);
            target.SendMessage("Update");
            keysDown.Clear();
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class AndroidJavaClass : IDisposable
    {
        public AndroidJavaClass(string className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject();
        }

        public void Dispose()
        {
        }
    }

    // The activity: each call is written out and kept in calls, as "method arg".
    public class AndroidJavaObject : IDisposable
    {
        public static List<string> calls = new List<string>();

        public void Call(string methodName, params object[] args)
        {
            string call = methodName;
            foreach (object arg in args)
                call += " " + arg;
            calls.Add(call);
            Console.WriteLine("activity: " + call);
        }

        public void Dispose()
        {
        }
    }
}
