// Stand-in for the framework's sound state constants. The game compares a sound's GetState()
// with 2 for "playing" (AppData.PlayBgm), so STATE_PLAY is 2.
namespace bririlin.common.factory
{
    public static class Sound
    {
        public const int STATE_PLAY = 2;
    }
}
