// Replacement for the framework's Base64 decoder: the bytes are base64 text (ASCII).
using System;
using System.Text;

namespace bririlin.unity.ui.screen
{
    public static class Base64
    {
        public static byte[] Decode(byte[] data)
        {
            return Convert.FromBase64String(Encoding.ASCII.GetString(data));
        }
    }
}
