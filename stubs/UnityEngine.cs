// A plain stand-in for the Unity engine: only the UnityEngine and UnityEngine.UI members that the
// game's scripts and host/ call. It draws, plays and simulates nothing; host/ does Unity's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public readonly string name;
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
        }

        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>Calls the named method, with no argument, on every script that has it.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToList())
            {
                // A method no component has is skipped silently here, while Unity's SendMessage by
                // default logs an error when no component receives it.
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Pending invokes: method, seconds of scaled time until it is due, repeat rate (0: once).</summary>
        internal readonly List<(string method, float wait, float rate)> invokes = new List<(string, float, float)>();

        public void Invoke(string methodName, float time)
        {
            invokes.Add((methodName, time, 0));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add((methodName, time, repeatRate));
        }
    }

    public class AudioSource : Behaviour
    {
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>Scaled seconds of the current frame: 0 while the time scale is 0.</summary>
        public static float deltaTime;
    }

    public static class Application
    {
        /// <summary>The scene last asked for; the host loads it after the frame or press.</summary>
        internal static string levelToLoad;
        internal static bool quit;

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
        }

        public static void Quit()
        {
            quit = true;
        }
    }

    /// <summary>Keeps its values as key=value lines in playerprefs.txt in the working folder.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "playerprefs.txt";
        static readonly Dictionary<string, float> values = System.IO.File.Exists(FileName)
            ? System.IO.File.ReadAllLines(FileName).Select(line => line.Split('=', 2))
                .ToDictionary(pair => pair[0], pair => float.Parse(pair[1], CultureInfo.InvariantCulture))
            : new Dictionary<string, float>();

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out var value) ? value : 0;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
            // Each SetFloat rewrites the file at once, whereas Unity keeps changes in memory until
            // PlayerPrefs.Save or a normal quit.
            System.IO.File.WriteAllLines(FileName, values.Select(pair => pair.Key + "=" + pair.Value.ToString(CultureInfo.InvariantCulture)));
        }

        public static void DeleteAll()
        {
            values.Clear();
            System.IO.File.Delete(FileName);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
