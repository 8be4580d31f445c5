// Stand-in for Unity's audio import: reads sample rate, channels and length from WAV (RIFF) and Ogg Vorbis headers.
using System;
using System.Text;

namespace UnityEngine
{
    internal struct AudioHeader
    {
        public int Frequency;
        public int Channels;
        public int Samples;

        public static bool TryRead(byte[] data, out AudioHeader header)
        {
            header = new AudioHeader();
            if (data == null || data.Length < 12)
            {
                return false;
            }
            if (Tag(data, 0) == "RIFF" && Tag(data, 8) == "WAVE")
            {
                return ReadWav(data, ref header);
            }
            if (Tag(data, 0) == "OggS")
            {
                return ReadOgg(data, ref header);
            }
            // Other formats that Unity imports, such as MP3 or AIFF, fail here. FromFileBytes then
            // marks the clip's loadState as Failed.
            return false;
        }

        private static string Tag(byte[] d, int p)
        {
            return p + 4 <= d.Length ? Encoding.ASCII.GetString(d, p, 4) : "";
        }

        private static bool ReadWav(byte[] d, ref AudioHeader h)
        {
            int bits = 16;
            int p = 12;
            long dataSize = -1;
            while (p + 8 <= d.Length)
            {
                string id = Tag(d, p);
                int size = BitConverter.ToInt32(d, p + 4);
                if (id == "fmt " && p + 24 <= d.Length)
                {
                    h.Channels = BitConverter.ToInt16(d, p + 10);
                    h.Frequency = BitConverter.ToInt32(d, p + 12);
                    bits = BitConverter.ToInt16(d, p + 22);
                }
                else if (id == "data")
                {
                    dataSize = Math.Min((uint)size, d.Length - (p + 8));
                    break;
                }
                if (size < 0)
                {
                    break;
                }
                p += 8 + size + (size & 1);
            }
            if (h.Channels <= 0 || h.Frequency <= 0 || dataSize < 0)
            {
                return false;
            }
            int frame = Math.Max(1, h.Channels * Math.Max(8, bits) / 8);
            h.Samples = (int)(dataSize / frame);
            return true;
        }

        private static bool ReadOgg(byte[] d, ref AudioHeader h)
        {
            // First page: header 27 bytes + segment table, then the identification packet
            // (0x01 "vorbis", version, channels, sample rate).
            if (d.Length < 28)
            {
                return false;
            }
            int segments = d[26];
            int packet = 27 + segments;
            if (packet + 16 > d.Length || d[packet] != 1 || Encoding.ASCII.GetString(d, packet + 1, 6) != "vorbis")
            {
                return false;
            }
            h.Channels = d[packet + 11];
            h.Frequency = BitConverter.ToInt32(d, packet + 12);
            // Last page: its granule position is the stream's total sample count per channel.
            for (int p = d.Length - 27; p >= 0; p--)
            {
                if (d[p] == 'O' && d[p + 1] == 'g' && d[p + 2] == 'g' && d[p + 3] == 'S' && d[p + 4] == 0)
                {
                    long granule = BitConverter.ToInt64(d, p + 6);
                    if (granule >= 0)
                    {
                        h.Samples = (int)Math.Min(granule, int.MaxValue);
                        return h.Frequency > 0;
                    }
                }
            }
            return h.Frequency > 0;
        }
    }
}
