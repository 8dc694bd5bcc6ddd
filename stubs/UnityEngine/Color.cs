// Stand-in for UnityEngine.Color: only named by a using-alias in the game, so it is empty.
namespace UnityEngine
{
    public struct Color
    {
    }
}
