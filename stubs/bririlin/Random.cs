// Stand-in for the framework's bririlin.Random: only named by an unused using-alias, so it is empty.
namespace bririlin
{
    public class Random
    {
    }
}
