// Stand-in for one of the framework's loaded sounds (ResourceManager.sound): silent, it keeps
// only its play state, with the values the game compares against (2 playing, 0 or 3 ready).
namespace bririlin.unity.io
{
    public class SoundClip
    {
        private const int STATE_READY = 0;
        private const int STATE_PLAYING = bririlin.common.factory.Sound.STATE_PLAY;
        private const int STATE_STOPPED = 3;

        private int state_ = STATE_READY;

        public int GetState()
        {
            return state_;
        }

        // A silent sound plays until it is stopped.
        internal void Play()
        {
            state_ = STATE_PLAYING;
        }

        public void Stop()
        {
            state_ = STATE_STOPPED;
        }
    }
}
