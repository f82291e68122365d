// Stands in for the Unity engine, which is the host and is not here: only what the scripts use of it.
using System.IO;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public static class Application
    {
        /// <summary>
        /// Unlike Unity's per-product folder, a fixed temp subfolder.
        /// </summary>
        public static string persistentDataPath { get { return Path.Combine(Path.GetTempPath(), "Elmetra"); } }
    }
}
