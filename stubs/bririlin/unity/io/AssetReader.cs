// Stand-in for the framework's AssetReader: it would decrypt packed assets with these keys;
// no packed assets are read here, so the setting has no effect.
namespace bririlin.unity.io
{
    public static class AssetReader
    {
        public static void SetSecurity(long[] keys, bool enable)
        {
        }
    }
}
