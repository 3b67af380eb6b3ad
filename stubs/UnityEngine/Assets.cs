// A stand-in for the Unity engine: the asset types that the library loads, and SerializeField.
using System;

namespace UnityEngine
{
    public class GameObject : Object { }

    public class Texture2D : Object { }

    public class Material : Object { }

    public class Sprite : Object { }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Makes the ScriptableObject class of that name, found among the loaded assemblies; null when none is.
        /// </summary>
        public static ScriptableObject CreateInstance(string className)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(className);
                if (type != null && typeof(ScriptableObject).IsAssignableFrom(type))
                {
                    return (ScriptableObject)Activator.CreateInstance(type);
                }
            }
            return null;
        }
    }

    public class SerializeField : Attribute { }
}
