// Stand-in for the Unity engine (not rebuilt): only what the game's scripts call, so they run on .NET.
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static void Destroy(Object obj) { }
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// This stub runs only non-public Awake and Start, and runs both at once; Unity also calls
        /// public ones and runs Start later, before the first Update.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            foreach (var name in new[] { "Awake", "Start" })
                typeof(T).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;
    }

    /// <summary>
    /// This stub keeps values only in memory, unlike Unity, which keeps them between runs.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new();
        public static string GetString(string key, string defaultValue) => values.GetValueOrDefault(key, defaultValue);
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable()
            ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
    }

    public record struct Vector2(float x, float y);
    public record struct Rect(float x, float y, float width, float height);
    public class Texture2D { }

    public class Sprite
    {
        public Rect rect;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => new Sprite { rect = rect };
    }
}

namespace UnityEngine.UI
{
    public class Image
    {
        public Sprite sprite;
    }
}
