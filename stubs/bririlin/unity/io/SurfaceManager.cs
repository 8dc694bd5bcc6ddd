// Stand-in for the framework's SurfaceManager (the engine's drawing surfaces): nothing to set up
// for a renderer that draws nothing.
namespace bririlin.unity.io
{
    public static class SurfaceManager
    {
        public static void Setup()
        {
        }
    }
}
