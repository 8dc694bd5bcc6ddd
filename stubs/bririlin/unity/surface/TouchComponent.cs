// Stand-in for the framework's TouchComponent: one touch area a form added while drawing, in view
// coordinates (x, y, width, height include the option's margins; paintX, paintY is where it was
// drawn). The value's high 16 bits name a kind, its low 16 bits an index (see GameView).
namespace bririlin.unity.surface
{
    public class TouchComponent
    {
        public int id;
        public int value;
        public int x, y, width, height;
        public int paintX, paintY;
        public TouchOption option;
        // The form that was drawing when the area was added.
        public object owner;

        public bool Contains(int px, int py)
        {
            return px >= x && py >= y && px < x + width && py < y + height;
        }
    }
}
