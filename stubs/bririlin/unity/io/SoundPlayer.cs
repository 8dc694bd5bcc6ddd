// Stand-in for the framework's SoundPlayer (the sound device): keeps each channel's volume and
// mute setting and the play state of the sounds it starts; it makes no sound.
namespace bririlin.unity.io
{
    public class SoundPlayer
    {
        private static SoundPlayer instance_;
        private readonly int[] volume_ = new int[2];
        private readonly bool[] mute_ = new bool[2];

        public static SoundPlayer GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new SoundPlayer();
            }
            return instance_;
        }

        public void Play(SoundClip sound)
        {
            sound.Play();
        }

        public void SetVolume(int channel, int level)
        {
            volume_[channel] = level;
        }

        public void SetMute(int channel, bool mute)
        {
            mute_[channel] = mute;
        }

        public int GetVolume(int channel)
        {
            return volume_[channel];
        }

        public bool IsMute(int channel)
        {
            return mute_[channel];
        }
    }
}
