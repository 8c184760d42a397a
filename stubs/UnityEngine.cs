// Stand-in for the Unity engine, which cannot be had here: not the engine, only the members that
// the menu scripts and the example host call. Objects, components, coroutines, the pressed key
// and scene loads are kept in memory and stepped a frame at a time; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public GameObject parent;
        public List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            Engine.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        // Hidden while any parent is hidden.
        public bool activeInHierarchy
        {
            get { return active && (parent == null || parent.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)component;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // Only an object that is active together with all its parents is found.
        public static GameObject Find(string name)
        {
            foreach (GameObject gameObject in Engine.objects)
            {
                if (gameObject.name == name && gameObject.activeInHierarchy)
                {
                    return gameObject;
                }
            }
            return null;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public bool enabled = true;
    }

    public class MonoBehaviour : Component
    {
        // Runs the coroutine up to its first yield now, then one step a frame.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.coroutines.Add(routine);
            }
        }
    }

    public class AudioSource : Component
    {
        public float volume = 1;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black
        {
            get { return new Color(0, 0, 0); }
        }

        public static Color red
        {
            get { return new Color(1, 0, 0); }
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
        }
    }

    public class Sprite
    {
        public string name;
    }

    public class Material
    {
        Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public void SetColor(string property, Color color)
        {
            colors[property] = color;
        }

        public Color GetColor(string property)
        {
            Color color;
            colors.TryGetValue(property, out color);
            return color;
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        // The key that the host pressed for this frame.
        public static KeyCode keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDown;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        // max is left out, as in the engine.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public class AsyncOperation
    {
        public float progress;
        public bool isDone;
        public string levelName;
    }

    public static class Application
    {
        // Kept for the host to act on and show.
        public static string loadedLevelName, openedURL;
        public static bool quitRequested;

        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation async = new AsyncOperation();
            async.levelName = name;
            Engine.loads.Add(async);
            return async;
        }

        public static void Quit()
        {
            quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
        }
    }

    // The engine's loop, driven by the host.
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static List<IEnumerator> coroutines = new List<IEnumerator>();
        public static List<AsyncOperation> loads = new List<AsyncOperation>();

        public static void NewScene()
        {
            objects.Clear();
            coroutines.Clear();
            loads.Clear();
            Input.keyDown = KeyCode.None;
            Application.loadedLevelName = null;
            Application.openedURL = null;
            Application.quitRequested = false;
        }

        public static void StartScene()
        {
            Call("Awake");
            Call("Start");
        }

        public static void Frame()
        {
            Call("Update");
            foreach (IEnumerator routine in coroutines.ToArray())
            {
                bool running = false;
                Log(() => running = routine.MoveNext());
                if (!running)
                {
                    coroutines.Remove(routine);
                }
            }
            // A load moves a quarter of the way each frame.
            foreach (AsyncOperation async in loads.ToArray())
            {
                async.progress += .25f;
                if (async.progress >= 1)
                {
                    async.isDone = true;
                    loads.Remove(async);
                    Application.loadedLevelName = async.levelName;
                }
            }
            Input.keyDown = KeyCode.None;
        }

        // Awake, Start and Update are private in the scripts, so they are called by name.
        static void Call(string method)
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Component component in gameObject.components)
                {
                    MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (component is MonoBehaviour && info != null)
                    {
                        Log(() => info.Invoke(component, null));
                    }
                }
            }
        }

        // An exception is logged and the game goes on, as in the engine.
        public static void Log(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Exception error = e is TargetInvocationException ? e.InnerException : e;
                Console.WriteLine(error.GetType().Name + ": " + error.Message);
            }
        }
    }
}
