// Stand-in for the renderer's mesh manager: there is no renderer, so depth changes do nothing.
namespace bririlin.unity.graph
{
    public class MeshManager
    {
        public void SetDepth(int depth, bool enable)
        {
        }
    }
}
