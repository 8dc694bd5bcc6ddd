// Stand-in for the framework's StreamingData ban-word service. No word list is served here:
// no words are banned, so CheckIfHaveBanWord is false for every text.
namespace bririlin.common.factory
{
    public class StreamingData
    {
        private static readonly StreamingData instance = new StreamingData();

        public static StreamingData GetInstance()
        {
            return instance;
        }

        public bool CheckIfHaveBanWord(string text)
        {
            return false;
        }
    }
}
