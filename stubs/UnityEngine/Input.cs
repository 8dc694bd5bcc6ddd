// Stand-in for UnityEngine.Input: the number of fingers on the screen, set by the host each frame.
namespace UnityEngine
{
    public static class Input
    {
        public static int touchCount;
    }
}
