// Stand-in for Unity's image import/export: PNG decode/encode, JPEG size reading and a plain baseline JPEG encoder.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    /// <summary>
    /// Pixels are RGBA bytes, rows bottom-up as Unity keeps them (PNG/JPEG files store rows top-down).
    /// </summary>
    internal static class ImageCodec
    {
        private static readonly byte[] PngSignature = { 137, 80, 78, 71, 13, 10, 26, 10 };
        private static uint[] _CrcTable;

        public static bool IsPng(byte[] data)
        {
            if (data == null || data.Length < 8)
            {
                return false;
            }
            for (int i = 0; i < 8; i++)
            {
                if (data[i] != PngSignature[i])
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsJpeg(byte[] data)
        {
            return data != null && data.Length > 3 && data[0] == 0xFF && data[1] == 0xD8;
        }

        /// <summary>Reads the size of a JPEG without decoding it.</summary>
        public static bool ReadSize(byte[] data, out int width, out int height)
        {
            // JPEG pixels are never decoded here, only the frame size from the first SOF marker.
            // Unity's image loading decodes them.
            width = height = 0;
            if (IsJpeg(data))
            {
                int p = 2;
                while (p + 9 < data.Length)
                {
                    if (data[p] != 0xFF)
                    {
                        return false;
                    }
                    byte marker = data[p + 1];
                    if (marker == 0xFF)
                    {
                        p++;
                        continue;
                    }
                    int len = (data[p + 2] << 8) | data[p + 3];
                    bool sof = marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC;
                    if (sof)
                    {
                        height = (data[p + 5] << 8) | data[p + 6];
                        width = (data[p + 7] << 8) | data[p + 8];
                        return width > 0 && height > 0;
                    }
                    p += 2 + len;
                }
            }
            return false;
        }

        private static uint ReadBE(byte[] d, int p)
        {
            return ((uint)d[p] << 24) | ((uint)d[p + 1] << 16) | ((uint)d[p + 2] << 8) | d[p + 3];
        }

        // ---------------------------------------------------------------- PNG decode

        public static bool DecodePng(byte[] data, out int width, out int height, out byte[] rgba)
        {
            width = height = 0;
            rgba = null;
            if (!IsPng(data))
            {
                return false;
            }
            int bitDepth = 0, colorType = 0, interlace = 0;
            byte[] palette = null, trns = null;
            var idat = new MemoryStream();
            int p = 8;
            while (p + 8 <= data.Length)
            {
                int len = (int)ReadBE(data, p);
                string type = System.Text.Encoding.ASCII.GetString(data, p + 4, 4);
                int body = p + 8;
                if (len < 0 || body + len > data.Length)
                {
                    return false;
                }
                if (type == "IHDR")
                {
                    width = (int)ReadBE(data, body);
                    height = (int)ReadBE(data, body + 4);
                    bitDepth = data[body + 8];
                    colorType = data[body + 9];
                    interlace = data[body + 12];
                }
                else if (type == "PLTE")
                {
                    palette = new byte[len];
                    Buffer.BlockCopy(data, body, palette, 0, len);
                }
                else if (type == "tRNS")
                {
                    trns = new byte[len];
                    Buffer.BlockCopy(data, body, trns, 0, len);
                }
                else if (type == "IDAT")
                {
                    idat.Write(data, body, len);
                }
                else if (type == "IEND")
                {
                    break;
                }
                p = body + len + 4;
            }
            if (width <= 0 || height <= 0 || idat.Length < 2)
            {
                return false;
            }
            byte[] raw;
            try
            {
                var packed = new MemoryStream(idat.GetBuffer(), 2, (int)idat.Length - 2);
                using (var inflate = new DeflateStream(packed, CompressionMode.Decompress))
                {
                    var outStream = new MemoryStream();
                    inflate.CopyTo(outStream);
                    raw = outStream.ToArray();
                }
            }
            catch (InvalidDataException)
            {
                return false;
            }

            int channels;
            switch (colorType)
            {
                case 0: channels = 1; break;
                case 2: channels = 3; break;
                case 3: channels = 1; break;
                case 4: channels = 2; break;
                case 6: channels = 4; break;
                default: return false;
            }
            int bitsPerPixel = channels * bitDepth;
            int bpp = Math.Max(1, bitsPerPixel / 8);
            var result = new byte[width * height * 4];
            int offset = 0;

            // Pass layout: Adam7 when interlaced, else one pass over the whole image.
            int[][] passes = interlace == 1
                ? new[] { new[] { 0, 0, 8, 8 }, new[] { 4, 0, 8, 8 }, new[] { 0, 4, 4, 8 }, new[] { 2, 0, 4, 4 }, new[] { 0, 2, 2, 4 }, new[] { 1, 0, 2, 2 }, new[] { 0, 1, 1, 2 } }
                : new[] { new[] { 0, 0, 1, 1 } };
            foreach (int[] pass in passes)
            {
                int pw = (width - pass[0] + pass[2] - 1) / pass[2];
                int ph = (height - pass[1] + pass[3] - 1) / pass[3];
                if (pw <= 0 || ph <= 0)
                {
                    continue;
                }
                int stride = (pw * bitsPerPixel + 7) / 8;
                var prev = new byte[stride];
                var line = new byte[stride];
                for (int y = 0; y < ph; y++)
                {
                    if (offset + 1 + stride > raw.Length)
                    {
                        return false;
                    }
                    int filter = raw[offset];
                    Buffer.BlockCopy(raw, offset + 1, line, 0, stride);
                    offset += 1 + stride;
                    Unfilter(filter, line, prev, bpp);
                    for (int x = 0; x < pw; x++)
                    {
                        int px = pass[0] + x * pass[2];
                        int py = pass[1] + y * pass[3];
                        int dst = ((height - 1 - py) * width + px) * 4;
                        ReadPixel(line, x, colorType, bitDepth, channels, palette, trns, result, dst);
                    }
                    var swap = prev;
                    prev = line;
                    line = swap;
                }
            }
            rgba = result;
            return true;
        }

        private static void Unfilter(int filter, byte[] line, byte[] prev, int bpp)
        {
            for (int i = 0; i < line.Length; i++)
            {
                int a = i >= bpp ? line[i - bpp] : 0;
                int b = prev[i];
                int c = i >= bpp ? prev[i - bpp] : 0;
                int add;
                switch (filter)
                {
                    case 1: add = a; break;
                    case 2: add = b; break;
                    case 3: add = (a + b) >> 1; break;
                    case 4:
                        int pa = Math.Abs(b - c), pb = Math.Abs(a - c), pc = Math.Abs(a + b - 2 * c);
                        add = (pa <= pb && pa <= pc) ? a : (pb <= pc ? b : c);
                        break;
                    default: add = 0; break;
                }
                line[i] = (byte)(line[i] + add);
            }
        }

        private static int Sample(byte[] line, int index, int bitDepth)
        {
            switch (bitDepth)
            {
                case 8: return line[index];
                case 16: return line[index * 2];
                default:
                    int bit = index * bitDepth;
                    int v = (line[bit >> 3] >> (8 - bitDepth - (bit & 7))) & ((1 << bitDepth) - 1);
                    return v;
            }
        }

        private static void ReadPixel(byte[] line, int x, int colorType, int bitDepth, int channels, byte[] palette, byte[] trns, byte[] dst, int at)
        {
            int first = x * channels;
            int scale = bitDepth < 8 ? 255 / ((1 << bitDepth) - 1) : 1;
            switch (colorType)
            {
                case 0:
                {
                    int g = Sample(line, first, bitDepth);
                    byte v = (byte)(g * scale);
                    dst[at] = dst[at + 1] = dst[at + 2] = v;
                    bool clear = trns != null && trns.Length >= 2 && ((trns[0] << 8) | trns[1]) == (bitDepth == 16 ? (line[first * 2] << 8 | line[first * 2 + 1]) : g);
                    dst[at + 3] = clear ? (byte)0 : (byte)255;
                    break;
                }
                case 2:
                    dst[at] = (byte)Sample(line, first, bitDepth);
                    dst[at + 1] = (byte)Sample(line, first + 1, bitDepth);
                    dst[at + 2] = (byte)Sample(line, first + 2, bitDepth);
                    dst[at + 3] = 255;
                    break;
                case 3:
                {
                    int idx = Sample(line, first, bitDepth);
                    if (palette != null && idx * 3 + 2 < palette.Length)
                    {
                        dst[at] = palette[idx * 3];
                        dst[at + 1] = palette[idx * 3 + 1];
                        dst[at + 2] = palette[idx * 3 + 2];
                    }
                    dst[at + 3] = trns != null && idx < trns.Length ? trns[idx] : (byte)255;
                    break;
                }
                case 4:
                {
                    byte g = (byte)Sample(line, first, bitDepth);
                    dst[at] = dst[at + 1] = dst[at + 2] = g;
                    dst[at + 3] = (byte)Sample(line, first + 1, bitDepth);
                    break;
                }
                default:
                    dst[at] = (byte)Sample(line, first, bitDepth);
                    dst[at + 1] = (byte)Sample(line, first + 1, bitDepth);
                    dst[at + 2] = (byte)Sample(line, first + 2, bitDepth);
                    dst[at + 3] = (byte)Sample(line, first + 3, bitDepth);
                    break;
            }
        }

        // ---------------------------------------------------------------- PNG encode

        /// <summary>Encodes RGBA pixels (bottom-up rows) as an 8-bit PNG, RGB when alpha is false.</summary>
        public static byte[] EncodePng(int width, int height, byte[] rgba, bool alpha)
        {
            int channels = alpha ? 4 : 3;
            int stride = width * channels;
            var raw = new byte[(stride + 1) * height];
            for (int y = 0; y < height; y++)
            {
                int row = y * (stride + 1);
                raw[row] = 0;
                int src = (height - 1 - y) * width * 4;
                for (int x = 0; x < width; x++)
                {
                    for (int c = 0; c < channels; c++)
                    {
                        raw[row + 1 + x * channels + c] = rgba[src + x * 4 + c];
                    }
                }
            }
            var zlib = new MemoryStream();
            zlib.WriteByte(0x78);
            zlib.WriteByte(0x9C);
            using (var deflate = new DeflateStream(zlib, CompressionMode.Compress, true))
            {
                deflate.Write(raw, 0, raw.Length);
            }
            WriteBE(zlib, Adler32(raw));

            var png = new MemoryStream();
            png.Write(PngSignature, 0, 8);
            var ihdr = new MemoryStream();
            WriteBE(ihdr, (uint)width);
            WriteBE(ihdr, (uint)height);
            ihdr.WriteByte(8);
            ihdr.WriteByte(alpha ? (byte)6 : (byte)2);
            ihdr.WriteByte(0);
            ihdr.WriteByte(0);
            ihdr.WriteByte(0);
            WriteChunk(png, "IHDR", ihdr.ToArray());
            WriteChunk(png, "IDAT", zlib.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void WriteChunk(Stream s, string type, byte[] body)
        {
            WriteBE(s, (uint)body.Length);
            var head = System.Text.Encoding.ASCII.GetBytes(type);
            s.Write(head, 0, 4);
            s.Write(body, 0, body.Length);
            uint crc = Crc32(0xFFFFFFFF, head);
            crc = Crc32(crc, body) ^ 0xFFFFFFFF;
            WriteBE(s, crc);
        }

        private static void WriteBE(Stream s, uint v)
        {
            s.WriteByte((byte)(v >> 24));
            s.WriteByte((byte)(v >> 16));
            s.WriteByte((byte)(v >> 8));
            s.WriteByte((byte)v);
        }

        private static uint Crc32(uint crc, byte[] data)
        {
            if (_CrcTable == null)
            {
                var table = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                    {
                        c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                    }
                    table[n] = c;
                }
                _CrcTable = table;
            }
            foreach (byte b in data)
            {
                crc = _CrcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return crc;
        }

        private static uint Adler32(byte[] data)
        {
            uint a = 1, b = 0;
            foreach (byte d in data)
            {
                a = (a + d) % 65521;
                b = (b + a) % 65521;
            }
            return (b << 16) | a;
        }

        // ---------------------------------------------------------------- JPEG encode

        private static readonly byte[] ZigZag =
        {
            0, 1, 8, 16, 9, 2, 3, 10, 17, 24, 32, 25, 18, 11, 4, 5, 12, 19, 26, 33, 40, 48, 41, 34, 27, 20, 13, 6, 7, 14, 21,
            28, 35, 42, 49, 56, 57, 50, 43, 36, 29, 22, 15, 23, 30, 37, 44, 51, 58, 59, 52, 45, 38, 31, 39, 46, 53, 60, 61,
            54, 47, 55, 62, 63,
        };

        /// <summary>
        /// Baseline JPEG, 4:4:4 YCbCr, one flat quantiser from the quality, and plain Huffman tables of our
        /// own (every DC category a 4-bit code, every AC run/size symbol an 8-bit code) so no standard tables
        /// are needed; any JPEG reader decodes it.
        /// </summary>
        public static byte[] EncodeJpeg(int width, int height, byte[] rgba, int quality)
        {
            quality = Math.Max(1, Math.Min(100, quality));
            // Quality maps to one quantiser for all 64 coefficients: 100 gives 2, 75 gives 14 and
            // 1 gives 51. Together with the custom Huffman tables, the bytes and file size differ
            // from what Unity's JPEG encoder writes at the same quality.
            int q = Math.Max(1, Math.Min(255, (100 - quality) / 2 + 2));
            var s = new MemoryStream();
            s.WriteByte(0xFF); s.WriteByte(0xD8);
            // DQT: one table, all entries q.
            s.WriteByte(0xFF); s.WriteByte(0xDB); s.WriteByte(0); s.WriteByte(67); s.WriteByte(0);
            for (int i = 0; i < 64; i++)
            {
                s.WriteByte((byte)q);
            }
            // SOF0
            s.WriteByte(0xFF); s.WriteByte(0xC0); s.WriteByte(0); s.WriteByte(17); s.WriteByte(8);
            s.WriteByte((byte)(height >> 8)); s.WriteByte((byte)height);
            s.WriteByte((byte)(width >> 8)); s.WriteByte((byte)width);
            s.WriteByte(3);
            for (int c = 1; c <= 3; c++)
            {
                s.WriteByte((byte)c); s.WriteByte(0x11); s.WriteByte(0);
            }
            // DHT: DC table 0 (symbols 0..11, 4 bits), AC table 0 (EOB, ZRL, run/size 0..15/1..10, 8 bits).
            var acSymbols = new byte[162];
            acSymbols[0] = 0x00;
            acSymbols[1] = 0xF0;
            int n = 2;
            for (int run = 0; run < 16; run++)
            {
                for (int size = 1; size <= 10; size++)
                {
                    acSymbols[n++] = (byte)((run << 4) | size);
                }
            }
            int dhtLen = 2 + (1 + 16 + 12) + (1 + 16 + 162);
            s.WriteByte(0xFF); s.WriteByte(0xC4); s.WriteByte((byte)(dhtLen >> 8)); s.WriteByte((byte)dhtLen);
            s.WriteByte(0x00);
            for (int l = 1; l <= 16; l++)
            {
                s.WriteByte(l == 4 ? (byte)12 : (byte)0);
            }
            for (int i = 0; i < 12; i++)
            {
                s.WriteByte((byte)i);
            }
            s.WriteByte(0x10);
            for (int l = 1; l <= 16; l++)
            {
                s.WriteByte(l == 8 ? (byte)162 : (byte)0);
            }
            s.Write(acSymbols, 0, 162);
            var acCode = new int[256];
            for (int i = 0; i < 162; i++)
            {
                acCode[acSymbols[i]] = i;
            }
            // SOS
            s.WriteByte(0xFF); s.WriteByte(0xDA); s.WriteByte(0); s.WriteByte(12); s.WriteByte(3);
            for (int c = 1; c <= 3; c++)
            {
                s.WriteByte((byte)c); s.WriteByte(0x00);
            }
            s.WriteByte(0); s.WriteByte(63); s.WriteByte(0);

            var bits = new BitWriter(s);
            var prevDc = new int[3];
            var block = new float[3][];
            for (int c = 0; c < 3; c++)
            {
                block[c] = new float[64];
            }
            var coef = new float[64];
            for (int by = 0; by < height; by += 8)
            {
                for (int bx = 0; bx < width; bx += 8)
                {
                    for (int y = 0; y < 8; y++)
                    {
                        int py = Math.Min(by + y, height - 1);
                        int row = (height - 1 - py) * width;
                        for (int x = 0; x < 8; x++)
                        {
                            int px = Math.Min(bx + x, width - 1);
                            int at = (row + px) * 4;
                            float r = rgba[at], g = rgba[at + 1], b = rgba[at + 2];
                            block[0][y * 8 + x] = 0.299f * r + 0.587f * g + 0.114f * b - 128f;
                            block[1][y * 8 + x] = -0.168736f * r - 0.331264f * g + 0.5f * b;
                            block[2][y * 8 + x] = 0.5f * r - 0.418688f * g - 0.081312f * b;
                        }
                    }
                    for (int c = 0; c < 3; c++)
                    {
                        ForwardDct(block[c], coef);
                        int dc = (int)Math.Round(coef[0] / q);
                        int diff = dc - prevDc[c];
                        prevDc[c] = dc;
                        int cat = Category(diff);
                        bits.Write(cat, 4);
                        if (cat > 0)
                        {
                            bits.Write(diff < 0 ? diff + (1 << cat) - 1 : diff, cat);
                        }
                        int zeros = 0;
                        for (int k = 1; k < 64; k++)
                        {
                            int v = (int)Math.Round(coef[ZigZag[k]] / q);
                            v = Math.Max(-1023, Math.Min(1023, v));
                            if (v == 0)
                            {
                                zeros++;
                                continue;
                            }
                            while (zeros > 15)
                            {
                                bits.Write(acCode[0xF0], 8);
                                zeros -= 16;
                            }
                            int size = Category(v);
                            bits.Write(acCode[(zeros << 4) | size], 8);
                            bits.Write(v < 0 ? v + (1 << size) - 1 : v, size);
                            zeros = 0;
                        }
                        if (zeros > 0)
                        {
                            bits.Write(acCode[0x00], 8);
                        }
                    }
                }
            }
            bits.Flush();
            s.WriteByte(0xFF); s.WriteByte(0xD9);
            return s.ToArray();
        }

        private static int Category(int v)
        {
            v = Math.Abs(v);
            int n = 0;
            while (v > 0)
            {
                n++;
                v >>= 1;
            }
            return n;
        }

        private static void ForwardDct(float[] input, float[] output)
        {
            var tmp = new float[64];
            for (int v = 0; v < 8; v++)
            {
                for (int u = 0; u < 8; u++)
                {
                    double sum = 0;
                    for (int x = 0; x < 8; x++)
                    {
                        sum += input[v * 8 + x] * Math.Cos((2 * x + 1) * u * Math.PI / 16);
                    }
                    tmp[v * 8 + u] = (float)(sum * (u == 0 ? Math.Sqrt(0.125) : 0.5));
                }
            }
            for (int u = 0; u < 8; u++)
            {
                for (int v = 0; v < 8; v++)
                {
                    double sum = 0;
                    for (int y = 0; y < 8; y++)
                    {
                        sum += tmp[y * 8 + u] * Math.Cos((2 * y + 1) * v * Math.PI / 16);
                    }
                    output[v * 8 + u] = (float)(sum * (v == 0 ? Math.Sqrt(0.125) : 0.5));
                }
            }
        }

        private sealed class BitWriter
        {
            private readonly Stream _Out;
            private int _Acc;
            private int _Count;

            public BitWriter(Stream output)
            {
                _Out = output;
            }

            public void Write(int value, int count)
            {
                for (int i = count - 1; i >= 0; i--)
                {
                    _Acc = (_Acc << 1) | ((value >> i) & 1);
                    if (++_Count == 8)
                    {
                        Emit();
                    }
                }
            }

            private void Emit()
            {
                _Out.WriteByte((byte)_Acc);
                if (_Acc == 0xFF)
                {
                    _Out.WriteByte(0);
                }
                _Acc = 0;
                _Count = 0;
            }

            public void Flush()
            {
                while (_Count != 0)
                {
                    Write(1, 1);
                }
            }
        }
    }
}
