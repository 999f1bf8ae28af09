// Stand-in for UnityEngine and BepInEx: only what the plugin and the example use.
using System;

namespace UnityEngine
{
    public struct Color
    {
        public Color(float r, float g, float b)
        {
        }
    }

    public class Object
    {
        public static implicit operator bool(Object o)
        {
            // Only a null check here. Unity's Object also converts to false once the object has
            // been destroyed.
            return o != null;
        }
    }

    public class MonoBehaviour : Object
    {
    }

    public class GameObject : Object
    {
        public MonoBehaviour component;

        public T GetComponent<T>() where T : MonoBehaviour
        {
            return component as T;
        }
    }
}

namespace BepInEx
{
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
    }

    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BepInDependency : Attribute
    {
        public enum DependencyFlags
        {
            HardDependency = 1
        }

        public BepInDependency(string guid, DependencyFlags flags)
        {
        }
    }
}
