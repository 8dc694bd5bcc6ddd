// Stand-in for the framework's ScratchPad: numbered pads, each the file
// <data folder>/scratchpad<N>.bin (size 0 when absent).
using System;
using System.IO;

namespace bririlin.unity.io
{
    public static class ScratchPad
    {
        private static string PadFile(int pad)
        {
            return Path.Combine(DataFolder.Path, "scratchpad" + pad + ".bin");
        }

        public static int GetSPSize(int pad)
        {
            FileInfo info = new FileInfo(PadFile(pad));
            return info.Exists ? (int)info.Length : 0;
        }

        // Bytes past the end of the pad read as 0.
        public static byte[] ReadByteArray(int pad, int offset, int length)
        {
            byte[] result = new byte[length];
            string file = PadFile(pad);
            if (File.Exists(file))
            {
                byte[] all = File.ReadAllBytes(file);
                if (offset < all.Length)
                {
                    Array.Copy(all, offset, result, 0, Math.Min(length, all.Length - offset));
                }
            }
            return result;
        }
    }
}
