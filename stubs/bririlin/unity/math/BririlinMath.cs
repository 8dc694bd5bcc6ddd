// Replacement for the framework's 2D hit tests.
using bririlin.unity.m3d4.util3d;

namespace bririlin.unity.math
{
    public static class BririlinMath
    {
        // Whether (px, py) lies in the rectangle at (x, y) of size w x h (right/bottom edges excluded).
        public static bool CheckHitPointRect(int px, int py, int x, int y, int w, int h)
        {
            return px >= x && px < x + w && py >= y && py < y + h;
        }

        // Whether (x, y) lies inside the polygon whose corners are the (X, Z) pairs of the vectors
        // (even-odd rule).
        public static bool IsContainPoint(Vector3D[] polygon, int x, int y)
        {
            bool inside = false;
            for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
            {
                float xi = polygon[i].GetX(), yi = polygon[i].GetZ();
                float xj = polygon[j].GetX(), yj = polygon[j].GetZ();
                if ((yi > y) != (yj > y) && x < (xj - xi) * (y - yi) / (yj - yi) + xi)
                {
                    inside = !inside;
                }
            }
            return inside;
        }
    }
}
