// Stand-in for the framework's Storage: read-only files in a folder of the data folder.
using System.IO;

namespace bririlin.unity.io
{
    public static class Storage
    {
        private static string folder_ = string.Empty;

        // Only the folder name is used; the two numbers size the framework's own storage.
        public static void Setup(int a, int b, string folder)
        {
            folder_ = folder;
        }

        // The file's bytes, or null when it is not there.
        public static byte[] Read(int index, bool flag, string name)
        {
            string file = Path.Combine(DataFolder.Path, folder_, name);
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }
    }
}
