/*
 * Reads and writes typed values in a byte array at a shared cursor, Position, which every call
 * advances. Integers are little-endian, and floats and doubles are bit-copied into ints and longs
 * through RtlMoveMemory. Strings and byte arrays carry a 16-bit length prefix, and bitmaps a
 * 32-bit one. Values must be read back in the same order and with the same types they were written
 * in. The array only grows in WriteBitmap, when writing starts at position zero; any other write
 * past its end throws.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace Ralnetec.ZALBEVIO
{
    public class BinaryStream
    {
        #region Members
        /// <summary>
        /// Backing buffer; after writing, the first Position bytes hold the encoded data.
        /// </summary>
        public byte[] Data;
        /// <summary>
        /// Index of the next byte to read or write.
        /// </summary>
        public int Position;
        /// <summary>
        /// Used only for strings; UTF-8 unless changed by the caller.
        /// </summary>
        public Encoding Encoding;
        #endregion
        #region DLLImports
        [DllImport("Kernel32.dll")]
        public static extern void RtlMoveMemory(ref int dest, ref float src, int size);
        [DllImport("Kernel32.dll")]
        public static extern void RtlMoveMemory(ref float dest, ref int src, int size);
        [DllImport("Kernel32.dll")]
        public static extern void RtlMoveMemory(ref long dest, ref double src, int size);
        [DllImport("Kernel32.dll")]
        public static extern void RtlMoveMemory(ref double dest, ref long src, int size);
        #endregion
        #region Methods
        public BinaryStream()
            : this(32767) { }
        public BinaryStream(int capacity)
        {
            Data = new byte[capacity];
            Encoding = Encoding.UTF8;
            Position = 0;
        }
        public BinaryStream(byte[] data)
        {
            // Wraps the caller's array, so reads see that array's contents starting at index 0.
            Data = data;
            Encoding = Encoding.UTF8;
            Position = 0;
        }

        public override string ToString()
        {
            return string.Format("Position={0}", Position);
        }

        public void Write(byte value)
        {
            Data[Position++] = value;
        }
        public int ReadByte()
        {
            return Data[Position++];
        }

        public void Write(Int16 value)
        {
            // Low byte first, e.g. 0x1234 is written as 0x34 then 0x12.
            Data[Position++] = (byte)(value);
            Data[Position++] = (byte)(value >> 8);
        }
        public Int16 ReadInt16()
        {
            // C# evaluates operands left to right, so the first byte read becomes the low byte.
            return (Int16)(Data[Position++] | Data[Position++] << 8);
        }

        public void Write(Int32 value)
        {
            Data[Position++] = (byte)value;
            Data[Position++] = (byte)(value >> 8);
            Data[Position++] = (byte)(value >> 16);
            Data[Position++] = (byte)(value >> 24);
        }
        public Int32 ReadInt32()
        {
            return Data[Position++] | Data[Position++] << 8 | Data[Position++] << 16 | Data[Position++] << 24;
        }

        public void Write(Int64 value)
        {
            Data[Position++] = (byte)value;
            Data[Position++] = (byte)(value >> 8);
            Data[Position++] = (byte)(value >> 16);
            Data[Position++] = (byte)(value >> 24);
            Data[Position++] = (byte)(value >> 32);
            Data[Position++] = (byte)(value >> 40);
            Data[Position++] = (byte)(value >> 48);
            Data[Position++] = (byte)(value >> 56);
        }
        public Int64 ReadInt64()
        {
            Int64 value = 0;
            value |= Data[Position++];
            // Each byte is widened to Int64 before shifting, because an int shift by 32 or more
            // would wrap the shift count.
            value |= (Int64)Data[Position++] << 8;
            value |= (Int64)Data[Position++] << 16;
            value |= (Int64)Data[Position++] << 24;
            value |= (Int64)Data[Position++] << 32;
            value |= (Int64)Data[Position++] << 40;
            value |= (Int64)Data[Position++] << 48;
            value |= (Int64)Data[Position++] << 56;
            return value;
        }
        public void Write(Single value)
        {
            int n = 0;
            // Copies the float's IEEE bits into an int, which is then stored as 4 bytes.
            RtlMoveMemory(ref n, ref value, 4);
            Write(n);
        }
        public Single ReadSingle()
        {
            int n = ReadInt32();
            Single value = 0f;
            RtlMoveMemory(ref value, ref n, 4);
            return value;
        }
        public void Write(double value)
        {
            Int64 n = 0;
            RtlMoveMemory(ref n, ref value, 8);
            Write(n);
        }
        public double ReadDouble()
        {
            Int64 n = ReadInt64();
            double value = 0;
            RtlMoveMemory(ref value, ref n, 8);
            return value;
        }

        public void Write(bool value)
        {
            if (value)
                Data[Position++] = 0x01;
            else
                Data[Position++] = 0x00;
        }
        public bool ReadBool()
        {
            // Any nonzero byte reads as true.
            if (Data[Position++] == 0)
                return false;
            else
                return true;
        }

        public void Write(string value)
        {
            // Null is stored as length 0; an empty string is also length 0 and so reads back as
            // null.
            if (value == null)
            {
                Write((Int16)0);
            }
            else
            {
                byte[] ba = Encoding.GetBytes(value);
                int n = ba.Length;
                // The prefix is the encoded byte count, not the character count; in UTF-8 "é"
                // counts as 2.
                Write((Int16)n);
                Array.Copy(ba, 0, Data, Position, n);
                Position += n;
            }
        }
        public string ReadString()
        {
            int n = ReadInt16();
            if (n == 0)
            {
                return null;
            }
            else
            {
                string value = Encoding.GetString(Data, Position, n);
                Position += n;
                return value;
            }
        }

        public void WriteDateTime(DateTime value)
        {
            // Stored as 8 bytes of UTC ticks; ReadDateTime turns them back into local time.
            Write(value.ToUniversalTime().Ticks);
        }
        public DateTime ReadDateTime()
        {
            Int64 n = ReadInt64();
            // new DateTime(n) has Kind Unspecified, which ToLocalTime treats as UTC.
            return new DateTime(n).ToLocalTime();
        }

        public void Write(byte[] value)
        {
            int n = value.Length;
            // An empty array is stored as length 0 and reads back as an empty array, not null.
            Write((Int16)n);
            Array.Copy(value, 0, Data, Position, n);
            Position += n;
        }
        public byte[] ReadBytes()
        {
            int n = ReadInt16();
            byte[] value = new byte[n];
            Array.Copy(Data, Position, value, 0, n);
            Position += n;
            return value;
        }

        public void WriteBitmapPng(Bitmap bmp)
        {
            WriteBitmap(bmp, ImageFormat.Png);
        }
        public void WriteBitmapJpeg(Bitmap bmp)
        {
            WriteBitmap(bmp, ImageFormat.Jpeg);
        }
        public void WriteBitmap(Bitmap bmp, ImageFormat format)
        {
            // A null bitmap is stored as a 4-byte zero, which ReadBitmap returns as null.
            if (bmp == null)
            {
                Write((Int32)0);
            }
            else
            {
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, format ?? ImageFormat.Png);
                int length = (int)ms.Length;
                // The buffer is replaced, with 1000 spare bytes that also cover the 4-byte prefix,
                // only if the encoded image exceeds the whole buffer and nothing has been written
                // yet.
                if (length > Data.Length)
                {
                    if (Position == 0)
                    {
                        Data = new byte[length + 1000];
                    }
                }
                Write(length);
                ms.Position = 0;
                // The encoded image is copied directly after its length prefix.
                ms.Read(Data, Position, length);
                Position += length;
            }
        }
        public Bitmap ReadBitmap()
        {
            int length = ReadInt32();
            if (length == 0)
                return null;
            // The MemoryStream reads the image bytes in place from Data.
            MemoryStream ms = new MemoryStream(Data, Position, length);
            Position += length;
            return new Bitmap(ms);
        } 
        #endregion
    }
}
