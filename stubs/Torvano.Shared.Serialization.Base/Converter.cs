// Stand-in for the maker's serialization base library, which can't be had: a small working
// replacement written from this project's callers alone.
using System;
using System.Buffers.Binary;

namespace Torvano.Shared.Serialization.Base
{
    /// <summary>
    /// Writes and reads the wire values. Whole numbers are unsigned LEB128 varints (seven bits a
    /// byte, low group first, high bit set while more follow); a negative int or long goes as its
    /// two's complement. bool and byte take one raw byte, double eight and float four, little-endian.
    /// Each reader taking a ref length sets it to the bytes it read.
    /// </summary>
    public static class Converter
    {
        public static byte[] GetBytes(uint value)
        {
            return WriteVarint(value);
        }

        public static byte[] GetBytes(int value)
        {
            return WriteVarint((uint)value);
        }

        public static byte[] GetBytes(long value)
        {
            return WriteVarint((ulong)value);
        }

        public static byte[] GetBytes(double value)
        {
            var bytes = new byte[8];
            BinaryPrimitives.WriteDoubleLittleEndian(bytes, value);
            return bytes;
        }

        public static byte[] GetBytes(bool value)
        {
            return new byte[] { (byte)(value ? 1 : 0) };
        }

        public static uint ToUInt32(byte[] bytes, int offs, ref int length)
        {
            return (uint)ReadVarint(bytes, offs, ref length);
        }

        public static int ToInt32(byte[] bytes, int offs, ref int length)
        {
            return (int)ReadVarint(bytes, offs, ref length);
        }

        public static long ToInt64(byte[] bytes, int offs, ref int length)
        {
            return (long)ReadVarint(bytes, offs, ref length);
        }

        public static ulong ToUInt64(byte[] bytes, int offs, ref int length)
        {
            return ReadVarint(bytes, offs, ref length);
        }

        public static short ToInt16(byte[] bytes, int offs, ref int length)
        {
            return (short)ReadVarint(bytes, offs, ref length);
        }

        public static ushort ToUInt16(byte[] bytes, int offs, ref int length)
        {
            return (ushort)ReadVarint(bytes, offs, ref length);
        }

        public static byte ToByte(byte[] bytes, int offs, ref int length)
        {
            length = 1;
            return bytes[offs];
        }

        public static double ToDouble(byte[] bytes, int offs, ref int length)
        {
            length = 8;
            return BinaryPrimitives.ReadDoubleLittleEndian(bytes.AsSpan(offs, 8));
        }

        public static float ToSingle(byte[] bytes, int offs, ref int length)
        {
            length = 4;
            return BinaryPrimitives.ReadSingleLittleEndian(bytes.AsSpan(offs, 4));
        }

        public static byte ToByte(byte[] bytes, int offs)
        {
            return bytes[offs];
        }

        public static bool ToBoolean(byte[] bytes, int offs)
        {
            return bytes[offs] != 0;
        }

        /// <summary>
        /// Moves offs past one value of the given wire code: 1 string (Int32 byte length, then the
        /// bytes), 2 bool and 9 byte (one byte), 12 double, 19 float, the varint codes 3 to 8, 13 to
        /// 18 and 20 to 26, 28 a list (element kind byte, Int32 count, then the elements) and 29
        /// one nested record.
        /// </summary>
        public static void SkipField(int code, byte[] bytes, ref int offs)
        {
            int length = 0;
            switch (code)
            {
                case 1:
                    int size = ToInt32(bytes, offs, ref length);
                    offs += length + size;
                    break;
                case 2:
                case 9:
                    offs += 1;
                    break;
                case 12:
                    offs += 8;
                    break;
                case 19:
                    offs += 4;
                    break;
                case 3: case 4: case 5: case 6: case 7: case 8:
                case 13: case 14: case 15: case 16: case 17: case 18:
                case 20: case 21: case 22: case 23: case 24: case 25: case 26:
                    ReadVarint(bytes, offs, ref length);
                    offs += length;
                    break;
                case 28:
                    int kind = bytes[offs];
                    offs += 1;
                    int count = ToInt32(bytes, offs, ref length);
                    offs += length;
                    for (int i = 0; i < count; i++)
                        SkipField(kind, bytes, ref offs);
                    break;
                case 29:
                    offs += SkipEntity(bytes, offs);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(code), code, "Unknown wire code");
            }
        }

        /// <summary>
        /// Returns the size of the whole record at offs: its type number, its fields and the 0 tag
        /// that ends it.
        /// </summary>
        public static int SkipEntity(byte[] bytes, int offs)
        {
            int start = offs;
            int length = 0;
            ReadVarint(bytes, offs, ref length);
            offs += length;
            while (true)
            {
                uint tag = ToUInt32(bytes, offs, ref length);
                offs += length;
                if (tag == 0)
                    return offs - start;
                SkipField((int)tag & 0x1F, bytes, ref offs);
            }
        }

        private static byte[] WriteVarint(ulong value)
        {
            var bytes = new System.Collections.Generic.List<byte>(10);
            do
            {
                byte b = (byte)(value & 0x7F);
                value >>= 7;
                if (value != 0)
                    b |= 0x80;
                bytes.Add(b);
            } while (value != 0);
            return bytes.ToArray();
        }

        private static ulong ReadVarint(byte[] bytes, int offs, ref int length)
        {
            ulong value = 0;
            int shift = 0;
            int pos = offs;
            byte b;
            do
            {
                b = bytes[pos++];
                value |= (ulong)(b & 0x7F) << shift;
                shift += 7;
            } while ((b & 0x80) != 0);
            length = pos - offs;
            return value;
        }
    }
}
