// Replacement for java.lang.Runnable.
namespace java.lang
{
    public interface JRunnable
    {
        void Run();
    }
}
