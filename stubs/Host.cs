// Stand-ins for what the plugin calls of Unity, BepInEx and the game.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UnityEngine
{
    public enum HideFlags
    {
        HideAndDontSave
    }

    public class Object
    {
        internal static List<Object> all = new List<Object>();
        public string name;
        public HideFlags hideFlags;

        public Object() => all.Add(this);

        public static implicit operator bool(Object o) => o != null;

        public static T FindObjectOfType<T>() => all.OfType<T>().FirstOrDefault();
    }

    public class Mesh : Object
    {
    }

    public class MeshFilter : Object
    {
        public Mesh mesh;
    }

    public class GameObject : Object
    {
        private Object component;

        public T AddComponent<T>() where T : Object, new()
        {
            // Unity bars objects made in constructors.
            if ((component = new T()) != all.Last())
            {
                throw new InvalidOperationException();
            }
            // Only a public Awake is called here; Unity calls it whatever its access.
            typeof(T).GetMethod("Awake")?.Invoke(component, null);
            return (T)component;
        }

        public T GetComponent<T>() where T : Object => component as T;
    }

    public class MonoBehaviour : Object
    {
        private static List<IEnumerator> coroutines = new List<IEnumerator>();
        internal static float frameLength;

        /// <summary>
        /// Unity runs the routine to its first yield at once; this stub waits for the next Frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => coroutines.Add(routine);

        public static void Frame(float seconds)
        {
            frameLength = seconds;
            coroutines.RemoveAll(c => !(c.Current is WaitUntil wait && !wait.predicate()) && !c.MoveNext());
        }
    }

    public class WaitUntil
    {
        internal Func<bool> predicate;

        public WaitUntil(Func<bool> predicate) => this.predicate = predicate;
    }

    public class WaitForSeconds : WaitUntil
    {
        public WaitForSeconds(float seconds) : base(() => (seconds -= MonoBehaviour.frameLength) <= 0)
        {
        }
    }

    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() => Object.all.OfType<T>().ToArray();
    }

    public class AssetBundle : Object
    {
        /// <summary>
        /// The bytes are ignored and a bundle is always returned, where Unity returns null for bad
        /// data.
        /// </summary>
        public static AssetBundle LoadFromMemory(byte[] binary) => new AssetBundle();

        public T LoadAsset<T>(string name) where T : Object
        {
            GameObject prefab = new GameObject();
            prefab.AddComponent<MeshFilter>().mesh = new Mesh { name = name };
            return prefab as T;
        }
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
    }
}

public interface ISaveLoaderService
{
}

public class SaveLoaderService : MonoBehaviour, ISaveLoaderService
{
}

public class ServiceLocator : MonoBehaviour
{
    public static T GetService<T>() => FindObjectOfType<T>();
}
