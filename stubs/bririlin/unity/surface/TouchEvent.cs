// Stand-in for the framework's TouchEvent: what a form's OnTouchEvent receives. x, y is the
// touch point in view coordinates, dx, dy the move since the previous event of the touch.
namespace bririlin.unity.surface
{
    public class TouchEvent
    {
        public const int TYPE_DOWN = 0;
        public const int TYPE_UP = 1;
        public const int TYPE_CLICK = 5;
        public const int TYPE_DRAG = 8;

        public int type;
        public TouchComponent component;
        public int x, y;
        public float dx, dy;
        // The change of the distance between two fingers (a pinch; the host has no second finger).
        public int pinch;

        public TouchEvent(int type, TouchComponent component, int x, int y, float dx, float dy)
        {
            this.type = type;
            this.component = component;
            this.x = x;
            this.y = y;
            this.dx = dx;
            this.dy = dy;
        }
    }
}
