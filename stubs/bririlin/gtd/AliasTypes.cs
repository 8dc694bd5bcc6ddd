// Stand-ins for gtd framework types that the game names only in unused using-aliases: empty.
namespace bririlin.gtd
{
    public class Color
    {
    }

    public class DisplayMode
    {
    }

    public class Form
    {
    }

    public class OrientationManager
    {
    }
}
