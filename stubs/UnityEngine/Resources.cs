// A stand-in for the Unity engine: Resources.Load reads Assets/Resources beside the running program.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>
        /// The first file at that path, with any extension, that imports as a T; else null.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path);
            string folder = Path.GetDirectoryName(file);
            if (!Directory.Exists(folder))
            {
                return null;
            }
            string[] files = Directory.GetFiles(folder);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string candidate in files)
            {
                if (Path.GetFileNameWithoutExtension(candidate) == Path.GetFileName(file)
                    && Import(candidate, typeof(T)) is T asset)
                {
                    asset.name = Path.GetFileName(file);
                    return asset;
                }
            }
            return null;
        }

        /// <summary>
        /// The file's extension says what it imports as.
        /// </summary>
        private static Object Import(string file, Type wanted)
        {
            switch (Path.GetExtension(file))
            {
                case ".prefab": return new GameObject();
                case ".mat": return new Material();
                case ".png": return wanted == typeof(Sprite) ? new Sprite() : new Texture2D();
                case ".asset": return ScriptableObject.CreateInstance(File.ReadLines(file).FirstOrDefault()?.Trim() ?? "");
                default: return new TextAsset { text = File.ReadAllText(file) };
            }
        }
    }
}
