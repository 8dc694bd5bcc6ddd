// Stand-in for the framework's Encrypter: keeps the key the game sets; RecordStore applies it
// (XOR, repeated over the data) to every record it writes and reads.
namespace bririlin.unity.io
{
    public static class Encrypter
    {
        private static byte[] key_;

        public static void SetEncryptionKey(byte[] key)
        {
            key_ = key == null ? null : (byte[])key.Clone();
        }

        // Applying it twice gives the data back; with no key set the data is returned as is.
        internal static byte[] Apply(byte[] data)
        {
            byte[] key = key_;
            byte[] result = (byte[])data.Clone();
            if (key == null || key.Length == 0)
            {
                return result;
            }
            for (int i = 0; i < result.Length; i++)
            {
                result[i] ^= key[i % key.Length];
            }
            return result;
        }
    }
}
