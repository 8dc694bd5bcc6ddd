// Replacement for the framework's StreamUtil: Java DataInput/DataOutput on the java.io streams.
// Numbers are big-endian; strings are Java's writeUTF/readUTF (modified UTF-8 after a 2-byte length).
using System.IO;
using System.Text;

namespace java.io
{
    /// <summary>
    /// Reads and writes big-endian numbers and length-prefixed modified UTF-8 strings one byte at a
    /// time, through Next and the stream's Write. Where Java raises EOFException at a stream's end,
    /// Next raises EndOfStreamException. Where Java raises UTFDataFormatException for a malformed
    /// or over-long string, this stub raises a plain IOException.
    /// </summary>
    public static class StreamUtil
    {
        // ReadInt's value: the callers assign it to int fields and to one short[] (a save file
        // keeps those values as Java ints), so it converts implicitly to both; to short it keeps
        // the low 16 bits like Java's (short) cast.
        public readonly struct IntValue
        {
            private readonly int value;

            public IntValue(int value)
            {
                this.value = value;
            }

            public static implicit operator int(IntValue v)
            {
                return v.value;
            }

            public static implicit operator short(IntValue v)
            {
                return unchecked((short)v.value);
            }
        }

        public static sbyte ReadByte(InputStream s)
        {
            return unchecked((sbyte)Next(s));
        }

        public static short ReadShort(InputStream s)
        {
            int hi = Next(s);
            return unchecked((short)((hi << 8) | Next(s)));
        }

        public static IntValue ReadInt(InputStream s)
        {
            int v = 0;
            for (int i = 0; i < 4; i++)
            {
                v = (v << 8) | Next(s);
            }
            return new IntValue(v);
        }

        public static long ReadLong(InputStream s)
        {
            long v = 0;
            for (int i = 0; i < 8; i++)
            {
                v = (v << 8) | (long)Next(s);
            }
            return v;
        }

        public static string ReadString(InputStream s)
        {
            int len = (ushort)ReadShort(s);
            var sb = new StringBuilder(len);
            int i = 0;
            while (i < len)
            {
                int c = Next(s);
                i++;
                if (c < 0x80)
                {
                    sb.Append((char)c);
                }
                else if ((c & 0xE0) == 0xC0 && i + 1 <= len)
                {
                    sb.Append((char)(((c & 0x1F) << 6) | Cont(s)));
                    i++;
                }
                else if ((c & 0xF0) == 0xE0 && i + 2 <= len)
                {
                    int c2 = Cont(s);
                    sb.Append((char)(((c & 0x0F) << 12) | (c2 << 6) | Cont(s)));
                    i += 2;
                }
                else
                {
                    throw new IOException("malformed modified UTF-8 string");
                }
            }
            return sb.ToString();
        }

        public static void WriteByte(OutputStream s, int v)
        {
            s.Write(v);
        }

        public static void WriteShort(OutputStream s, short v)
        {
            s.Write(v >> 8);
            s.Write(v);
        }

        public static void WriteInt(OutputStream s, int v)
        {
            for (int shift = 24; shift >= 0; shift -= 8)
            {
                s.Write(v >> shift);
            }
        }

        public static void WriteLong(OutputStream s, long v)
        {
            for (int shift = 56; shift >= 0; shift -= 8)
            {
                s.Write((int)(v >> shift));
            }
        }

        public static void WriteString(OutputStream s, string v)
        {
            var bytes = new MemoryStream();
            foreach (char c in v)
            {
                // NUL and every char above 0x7F take the multi-byte forms; surrogates are
                // written one by one, as Java does.
                if (c >= 1 && c < 0x80)
                {
                    bytes.WriteByte((byte)c);
                }
                else if (c < 0x800)
                {
                    bytes.WriteByte((byte)(0xC0 | (c >> 6)));
                    bytes.WriteByte((byte)(0x80 | (c & 0x3F)));
                }
                else
                {
                    bytes.WriteByte((byte)(0xE0 | (c >> 12)));
                    bytes.WriteByte((byte)(0x80 | ((c >> 6) & 0x3F)));
                    bytes.WriteByte((byte)(0x80 | (c & 0x3F)));
                }
            }
            if (bytes.Length > 0xFFFF)
            {
                throw new IOException("encoded string too long: " + bytes.Length + " bytes");
            }
            WriteShort(s, unchecked((short)bytes.Length));
            foreach (byte b in bytes.ToArray())
            {
                s.Write(b);
            }
        }

        private static int Next(InputStream s)
        {
            int b = s.Read();
            if (b < 0)
            {
                throw new EndOfStreamException();
            }
            return b;
        }

        // One continuation byte (10xxxxxx) of a multi-byte char, as its 6 payload bits.
        private static int Cont(InputStream s)
        {
            int b = Next(s);
            if ((b & 0xC0) != 0x80)
            {
                throw new IOException("malformed modified UTF-8 string");
            }
            return b & 0x3F;
        }
    }
}
