// Stand-in helper of the framework's storage classes: the one data folder where RecordStore,
// Storage and ScratchPad keep their files.
using System;
using System.IO;

namespace bririlin.unity.io
{
    internal static class DataFolder
    {
        // PROGRAM_DATA_DIR is read on every call (it may change while the program runs);
        // without it the folder is "savedata" under the current directory. Created on demand.
        public static string Path
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("PROGRAM_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                {
                    dir = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "savedata");
                }
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }
}
