// Stand-in for UnityEngine.MonoBehaviour: the plain base of the start class; no engine behind it.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }
}
