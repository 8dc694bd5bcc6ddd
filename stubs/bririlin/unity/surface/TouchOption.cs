// Stand-in for the framework's TouchOption: what a touch area does besides its value.
//   Create(v...)      values: one value is a list row's height (a drag over the rows scrolls the
//                     list by one row per height); (total, visible[, selectKind]) makes the area a
//                     scroll bar over `total` rows showing `visible`, whose selection kind is
//                     `selectKind`.
//   Drag(dx, dy)      the area takes free drags (the map camera).
//   Drag(x, y, w, h, nx, ny)  a slider: a touch at view x in [x, x + w) picks level 0..nx-1.
//   Margin(l, r, t, b)  widens the touched rectangle on each side.
//   ExtendValues(v...)  more values handed on together with the area's own value on a tap.
//   Flag(bits)        kept for the area (the game's bits: 2, 4, 8 | 32 on the held camera).
namespace bririlin.unity.surface
{
    public class TouchOption
    {
        public int[] values = new int[0];
        public int[] drag;
        public int[] extendValues = new int[0];
        public int marginLeft, marginRight, marginTop, marginBottom;
        public int flag;

        public static TouchOption Create(params int[] values)
        {
            return new TouchOption { values = values };
        }

        public static TouchOption Drag(params int[] args)
        {
            return new TouchOption { drag = args };
        }

        public TouchOption Margin(int left, int right, int top, int bottom)
        {
            marginLeft = left;
            marginRight = right;
            marginTop = top;
            marginBottom = bottom;
            return this;
        }

        public TouchOption ExtendValues(params int[] values)
        {
            extendValues = values;
            return this;
        }

        public TouchOption Flag(int bits)
        {
            flag = bits;
            return this;
        }

        // A slider picks a level from the x it is touched at.
        public bool IsSlider()
        {
            return drag != null && drag.Length >= 6;
        }

        public bool IsScrollBar()
        {
            return values.Length >= 2;
        }
    }
}
