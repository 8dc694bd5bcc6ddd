// Stand-in for the framework's Graph easing helper.
namespace bririlin.unity.graph
{
    public static class Graph
    {
        // The value going from start to end over duration steps, at step t (clamped to
        // 0..duration). Type 0, the only one the game uses, is linear.
        public static int Easing(int start, int end, int duration, int t, int type)
        {
            if (t <= 0 || duration <= 0)
            {
                return duration <= 0 ? end : start;
            }
            if (t >= duration)
            {
                return end;
            }
            return start + (end - start) * t / duration;
        }
    }
}
