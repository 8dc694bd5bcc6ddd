// Replacement for java.io.OutputStream: a sink of bytes written one at a time.
namespace java.io
{
    public abstract class OutputStream
    {
        // Writes the low 8 bits of b.
        public abstract void Write(int b);

        public virtual void Close()
        {
        }
    }
}
