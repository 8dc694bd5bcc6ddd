// Stand-in for mj.Application: only named by an unused using-alias, so it is empty.
namespace mj
{
    public class Application
    {
    }
}
