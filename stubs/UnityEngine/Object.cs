// A stand-in for the Unity engine: the base of every engine object, with only what the library calls.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// A copy of the original, named as the engine names clones.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            T copy = (T)original.MemberwiseClone();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        /// <summary>
        /// Nothing is held outside the managed object here, so there is nothing to free.
        /// </summary>
        public static void Destroy(Object obj)
        {
        }
    }
}
