// Replacement for java.io.InputStream: a source of bytes read one at a time.
namespace java.io
{
    public abstract class InputStream
    {
        // The next byte as 0..255, or -1 at the end of the stream.
        public abstract int Read();

        public virtual void Close()
        {
        }
    }
}
