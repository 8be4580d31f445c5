// Stand-in for the game's servers: the zlib (RFC 1950) codec of protocol bodies, over DeflateStream.
using System;
using System.IO;
using System.IO.Compression;

namespace GameServer
{
    /// <summary>
    /// zlib = 2-byte header, raw deflate, Adler-32 of the uncompressed bytes (big-endian).
    /// </summary>
    public static class Zlib
    {
        public static byte[] Compress(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                output.WriteByte(0x78);
                output.WriteByte(0x9C);
                using (var deflate = new DeflateStream(output, CompressionLevel.Optimal, true))
                {
                    deflate.Write(data, 0, data.Length);
                }
                uint adler = Adler32(data);
                output.WriteByte((byte)(adler >> 24));
                output.WriteByte((byte)(adler >> 16));
                output.WriteByte((byte)(adler >> 8));
                output.WriteByte((byte)adler);
                return output.ToArray();
            }
        }

        /// <summary>
        /// Throws InvalidDataException for anything that is not a whole zlib stream with a
        /// matching checksum.
        /// </summary>
        public static byte[] Decompress(byte[] data)
        {
            if (data == null || data.Length < 6 || (data[0] & 0x0F) != 8 || ((data[0] << 8) | data[1]) % 31 != 0 || (data[1] & 0x20) != 0)
            {
                throw new InvalidDataException("not a zlib stream");
            }
            byte[] result;
            using (var input = new MemoryStream(data, 2, data.Length - 2))
            using (var inflate = new DeflateStream(input, CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                inflate.CopyTo(output);
                result = output.ToArray();
            }
            int end = data.Length - 4;
            uint expected = ((uint)data[end] << 24) | ((uint)data[end + 1] << 16) | ((uint)data[end + 2] << 8) | data[end + 3];
            if (Adler32(result) != expected)
            {
                throw new InvalidDataException("zlib checksum mismatch");
            }
            return result;
        }

        public static uint Adler32(byte[] data)
        {
            uint a = 1, b = 0;
            foreach (byte value in data)
            {
                a = (a + value) % 65521;
                b = (b + a) % 65521;
            }
            return (b << 16) | a;
        }
    }
}
