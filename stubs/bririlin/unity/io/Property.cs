// Stand-in for the framework's Property: a record of nested properties, ints, longs, strings and
// byte arrays, written to and read from big-endian binary.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace bririlin.unity.io
{
    public class Property
    {
        // Marks the start of a record, so bytes read under a wrong key are seen as damaged.
        private const int MAGIC = 0x50525031;

        private readonly Property[] props_;
        public int[] ints;
        public long[] lngs;
        public string[] strs;
        public byte[][] bins;

        // The arrays are copied: the callers pass their static defaults.
        public Property(Property[] props, int[] ints, long[] lngs, string[] strs, byte[][] bins)
        {
            props_ = new Property[props.Length];
            for (int i = 0; i < props.Length; i++)
            {
                props_[i] = new Property(props[i].props_, props[i].ints, props[i].lngs, props[i].strs, props[i].bins);
            }
            this.ints = (int[])ints.Clone();
            this.lngs = (long[])lngs.Clone();
            this.strs = (string[])strs.Clone();
            this.bins = (byte[][])bins.Clone();
        }

        // Layout: MAGIC, then each array as a count followed by its entries; a string or byte
        // array entry is a length (-1 for null) and its bytes (strings in UTF-8).
        public byte[] ToByteArray()
        {
            MemoryStream o = new MemoryStream();
            WriteInt(o, MAGIC);
            WriteInt(o, props_.Length);
            foreach (Property p in props_)
            {
                WriteBytes(o, p.ToByteArray());
            }
            WriteInt(o, ints.Length);
            foreach (int v in ints)
            {
                WriteInt(o, v);
            }
            WriteInt(o, lngs.Length);
            foreach (long v in lngs)
            {
                WriteInt(o, (int)(v >> 32));
                WriteInt(o, (int)v);
            }
            WriteInt(o, strs.Length);
            foreach (string s in strs)
            {
                WriteBytes(o, s == null ? null : Encoding.UTF8.GetBytes(s));
            }
            WriteInt(o, bins.Length);
            foreach (byte[] b in bins)
            {
                WriteBytes(o, b);
            }
            return o.ToArray();
        }

        // Entries are taken by position: a record with fewer entries than this property keeps
        // the remaining values as they are, extra entries are dropped. Bytes that do not hold a
        // whole record throw IllegalFileException and leave the property unchanged.
        public void Load(byte[] data)
        {
            if (data == null)
            {
                throw new java.lang.IllegalFileException("no property data");
            }
            int pos = 0;
            Func<int> readInt = () =>
            {
                if (data.Length - pos < 4)
                {
                    throw new java.lang.IllegalFileException("property data ends early");
                }
                pos += 4;
                return BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(pos - 4));
            };
            Func<int, int> readCount = size =>
            {
                int n = readInt();
                if (n < 0 || n > (data.Length - pos) / size)
                {
                    throw new java.lang.IllegalFileException("property data is damaged");
                }
                return n;
            };
            Func<byte[]> readBytes = () =>
            {
                int n = readInt();
                if (n == -1)
                {
                    return null;
                }
                if (n < 0 || n > data.Length - pos)
                {
                    throw new java.lang.IllegalFileException("property data is damaged");
                }
                pos += n;
                return data.AsSpan(pos - n, n).ToArray();
            };

            if (readInt() != MAGIC)
            {
                throw new java.lang.IllegalFileException("not property data");
            }
            byte[][] props = new byte[readCount(4)][];
            for (int i = 0; i < props.Length; i++)
            {
                props[i] = readBytes();
            }
            int[] newInts = new int[readCount(4)];
            for (int i = 0; i < newInts.Length; i++)
            {
                newInts[i] = readInt();
            }
            long[] newLngs = new long[readCount(8)];
            for (int i = 0; i < newLngs.Length; i++)
            {
                newLngs[i] = ((long)readInt() << 32) | (uint)readInt();
            }
            byte[][] newStrs = new byte[readCount(4)][];
            for (int i = 0; i < newStrs.Length; i++)
            {
                newStrs[i] = readBytes();
            }
            byte[][] newBins = new byte[readCount(4)][];
            for (int i = 0; i < newBins.Length; i++)
            {
                newBins[i] = readBytes();
            }
            if (pos != data.Length)
            {
                throw new java.lang.IllegalFileException("property data is damaged");
            }

            for (int i = 0; i < props.Length && i < props_.Length; i++)
            {
                props_[i].Load(props[i]);
            }
            Array.Copy(newInts, ints, System.Math.Min(newInts.Length, ints.Length));
            Array.Copy(newLngs, lngs, System.Math.Min(newLngs.Length, lngs.Length));
            for (int i = 0; i < newStrs.Length && i < strs.Length; i++)
            {
                strs[i] = newStrs[i] == null ? null : Encoding.UTF8.GetString(newStrs[i]);
            }
            Array.Copy(newBins, bins, System.Math.Min(newBins.Length, bins.Length));
        }

        private static void WriteInt(Stream o, int v)
        {
            Span<byte> b = stackalloc byte[4];
            BinaryPrimitives.WriteInt32BigEndian(b, v);
            o.Write(b);
        }

        private static void WriteBytes(Stream o, byte[] b)
        {
            if (b == null)
            {
                WriteInt(o, -1);
                return;
            }
            WriteInt(o, b.Length);
            o.Write(b, 0, b.Length);
        }
    }
}
