/*
 * Reads and writes whole JSON text files by path, giving null when the file is absent.
 */
using System.IO;

namespace Elmetra
{
    public static class BasicFileAccess
    {
        public static string LoadJson(string path, bool allowSubdirectories)
        {
            if (!File.Exists(path)) { return null; }
            return File.ReadAllText(path);
        }

        public static void SaveJson(string path, string json, bool allowSubdirectories)
        {
            // Creates the parent folders first, since writing into a folder that does not exist
            // throws.
            if (allowSubdirectories) { Directory.CreateDirectory(Path.GetDirectoryName(path)); }
            File.WriteAllText(path, json);
        }
    }
}
