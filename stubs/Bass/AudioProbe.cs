// Stand-in for BASS audio (Un4seen.Bass): reads the sample rate and length of MP3 and FLAC data.
namespace Un4seen.Bass
{
    internal static class AudioProbe
    {
        /// <summary>
        /// kbit/s for bitrate indexes 1..14: MPEG-1 layers I, II, III; MPEG-2/2.5 layer I; layers II and III.
        /// </summary>
        private static readonly int[][] Kbps =
        {
            new[] { 32, 64, 96, 128, 160, 192, 224, 256, 288, 320, 352, 384, 416, 448 },
            new[] { 32, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384 },
            new[] { 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 },
            new[] { 32, 48, 56, 64, 80, 96, 112, 128, 144, 160, 176, 192, 224, 256 },
            new[] { 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 }
        };

        /// <summary>
        /// Reads the sample rate and length in samples of the MP3 or FLAC data from start, after
        /// any ID3v2 tags (10-byte header, 7-bit size bytes, optional 10-byte footer).
        /// </summary>
        public static bool Measure(byte[] d, int p, out int rate, out long samples)
        {
            while (Matches(d, p, "ID3") && p + 10 <= d.Length)
            {
                p += 10 + (d[p + 6] << 21 | d[p + 7] << 14 | d[p + 8] << 7 | d[p + 9]) + ((d[p + 5] & 0x10) != 0 ? 10 : 0);
            }
            rate = 0;
            samples = 0;
            if (Matches(d, p, "fLaC") && p + 42 <= d.Length && (d[p + 4] & 0x7F) == 0)
            {
                // STREAMINFO: 10 bytes of block and frame sizes, then 20 bits of sample rate,
                // 3 of channels, 5 of sample size and 36 of total samples.
                int s = p + 18;
                rate = d[s] << 12 | d[s + 1] << 4 | d[s + 2] >> 4;
                samples = (long)(d[s + 3] & 0x0F) << 32 | (long)d[s + 4] << 24 | (long)(d[s + 5] << 16 | d[s + 6] << 8 | d[s + 7]);
            }
            else
            {
                int kind = -1;
                int size;
                int spf;
                p = NextFrame(d, p, ref kind, out size, out rate, out spf);
                long frames = p < 0 ? 0 : XingFrames(d, p, size);
                for (int r, s; frames == 0 && p >= 0; p = NextFrame(d, p + size, ref kind, out size, out r, out s))
                {
                    samples += spf;
                }
                samples += frames * spf;
            }
            return rate > 0 && samples > 0;
        }

        /// <summary>
        /// Where the next whole frame of the same kind starts at or after p, or -1. One found
        /// past p (or the first) must be followed by another header or the end, so stray 0xFF
        /// bytes in junk are not taken for audio.
        /// </summary>
        private static int NextFrame(byte[] d, int p, ref int kind, out int size, out int rate, out int spf)
        {
            for (int q = p; q + 4 <= d.Length; q++)
            {
                int k;
                int r2;
                int s2;
                int k2;
                size = Header(d, q, out rate, out spf, out k);
                if (size > 0 && q + size <= d.Length && (kind < 0 || k == kind)
                    && ((q == p && kind >= 0) || q + size == d.Length || (Header(d, q + size, out r2, out s2, out k2) > 0 && k2 == k)))
                {
                    kind = k;
                    return q;
                }
            }
            size = rate = spf = 0;
            return -1;
        }

        /// <summary>
        /// Reads the frame header at p (sync, version, layer, bitrate, rate, padding) and returns
        /// the frame's size in bytes, or 0. Kind packs version, layer and rate index.
        /// </summary>
        private static int Header(byte[] d, int p, out int rate, out int spf, out int kind)
        {
            rate = spf = kind = 0;
            if (p + 4 > d.Length || d[p] != 0xFF || (d[p + 1] & 0xE0) != 0xE0)
            {
                return 0;
            }
            int version = (d[p + 1] >> 3) & 3; // 3 MPEG-1, 2 MPEG-2, 0 MPEG-2.5
            int layer = 4 - ((d[p + 1] >> 1) & 3);
            int bitrateIndex = d[p + 2] >> 4;
            int rateIndex = (d[p + 2] >> 2) & 3;
            if (version == 1 || layer == 4 || bitrateIndex == 0 || bitrateIndex == 15 || rateIndex == 3)
            {
                return 0;
            }
            bool mpeg1 = version == 3;
            int bitrate = 1000 * Kbps[mpeg1 ? layer - 1 : (layer == 1 ? 3 : 4)][bitrateIndex - 1];
            int padding = (d[p + 2] >> 1) & 1;
            rate = new[] { 44100, 48000, 32000 }[rateIndex] >> (mpeg1 ? 0 : (version == 2 ? 1 : 2));
            spf = layer == 1 ? 384 : (layer == 3 && !mpeg1 ? 576 : 1152);
            kind = version << 4 | layer << 2 | rateIndex;
            return layer == 1 ? (12 * bitrate / rate + padding) * 4 : spf / 8 * bitrate / rate + padding;
        }

        /// <summary>
        /// The frame count in a Xing or Info header after the layer III side information, or 0.
        /// </summary>
        private static long XingFrames(byte[] d, int p, int size)
        {
            bool mono = (d[p + 3] >> 6) == 3;
            int x = p + 4 + (((d[p + 1] >> 3) & 3) == 3 ? (mono ? 17 : 32) : (mono ? 9 : 17));
            if (x + 12 > p + size || !(Matches(d, x, "Xing") || Matches(d, x, "Info")) || (d[x + 7] & 1) == 0)
            {
                return 0;
            }
            return (long)d[x + 8] << 24 | (long)d[x + 9] << 16 | (long)d[x + 10] << 8 | d[x + 11];
        }

        private static bool Matches(byte[] d, int p, string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                if (p < 0 || p + i >= d.Length || d[p + i] != text[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
