// Replacement for java.io.ByteArrayInputStream: reads the bytes of an array.
namespace java.io
{
    public class ByteArrayInputStream : InputStream
    {
        private readonly byte[] buf;
        private int pos;

        public ByteArrayInputStream(byte[] buf)
        {
            this.buf = buf;
        }

        public override int Read()
        {
            return pos < buf.Length ? buf[pos++] : -1;
        }
    }
}
