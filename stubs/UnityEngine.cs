// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement, TMPro): only the members
// that src/ and example/ call. Its printed lines are the screen: each visible change is one line on
// standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        // The copy comes into the scene, with "(Clone)" added to its name and the same tag.
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            Console.WriteLine("shown: " + copy.name);
            return copy;
        }

        public static void Destroy(GameObject obj)
        {
            if(obj != null && GameObject.scene.Remove(obj))
            {
                Console.WriteLine("removed: " + obj.name);
            }
        }
    }

    public class GameObject : Object
    {
        // The objects in the loaded scene, in the order they came in.
        public static readonly List<GameObject> scene = new List<GameObject>();

        public string name;
        public string tag = "Untagged";
        public bool activeSelf = true;
        private readonly List<Component> components = new List<Component>();

        // A prefab (inScene false) is an asset: it comes into the scene only through Instantiate.
        public GameObject(string name, bool inScene = true)
        {
            this.name = name;
            if(inScene)
            {
                scene.Add(this);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach(Component component in components)
            {
                if(component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Console.WriteLine(name + " active: " + value);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return scene.Find(obj => obj.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    // Keeps named bools, false until set.
    public class Animator : Component
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public bool GetBool(string name)
        {
            bools.TryGetValue(name, out bool value);
            return value;
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
            Console.WriteLine(gameObject.name + " " + name + ": " + value);
        }
    }

    public static class Random
    {
        // min is included and max excluded.
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    // The frame clock: the example advances it.
    public static class Time
    {
        public static int frameCount;
    }

    // Holds a coroutine until predicate is true.
    public class WaitUntil
    {
        public readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate)
        {
            this.predicate = predicate;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;

        public static void LoadScene(string sceneName)
        {
            loadedScene = sceneName;
            Console.WriteLine("scene loaded: " + sceneName);
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        private string shown = "";

        public string text
        {
            get
            {
                return shown;
            }
            set
            {
                shown = value;
                Console.WriteLine(gameObject.name + ": " + value);
            }
        }
    }
}
