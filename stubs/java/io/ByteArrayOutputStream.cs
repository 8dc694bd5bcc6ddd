// Replacement for java.io.ByteArrayOutputStream: collects written bytes in memory.
using System.IO;

namespace java.io
{
    public class ByteArrayOutputStream : OutputStream
    {
        private readonly MemoryStream buf = new MemoryStream();

        public override void Write(int b)
        {
            buf.WriteByte((byte)b);
        }

        public byte[] ToByteArray()
        {
            return buf.ToArray();
        }
    }
}
