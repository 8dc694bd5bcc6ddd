// Stand-in for the framework's device language: the device locale code, "ja-JP" unless the
// environment variable PROGRAM_LANGUAGE gives another (e.g. "en-US", "zh-CN").
using System;

namespace bririlin.unity.util
{
    public static class Language
    {
        public static string GetLanguageCode()
        {
            string code = Environment.GetEnvironmentVariable("PROGRAM_LANGUAGE");
            return string.IsNullOrEmpty(code) ? "ja-JP" : code;
        }

        public static bool Japanese()
        {
            return GetLanguageCode().StartsWith("ja", StringComparison.Ordinal);
        }

        // The Japanese text on a Japanese device, else the English one; an empty English text
        // (the callers pass none for some messages) falls back to the Japanese.
        public static string LT(string jp, string en)
        {
            return Japanese() || string.IsNullOrEmpty(en) ? jp : en;
        }
    }
}
