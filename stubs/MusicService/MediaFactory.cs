// Stand-in for the music sites behind the source menu: makes the media files that song URLs name.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace MusicService
{
    /// <summary>
    ///     Generates small but real files: silent MP3 and FLAC, a JPEG cover, LRC lyrics and HTML pages.
    /// </summary>
    public static class MediaFactory
    {
        private const int Rate = 44100;
        private const int FlacBlock = 4410;
        private static readonly object DrawingLock = new object();

        /// <summary>
        ///     Length in bytes of what <see cref="Mp3"/> makes.
        /// </summary>
        public static long Mp3Length(int seconds, int kbps)
        {
            long frames = ((long)seconds * Rate + 1151) / 1152;
            return frames * 144000L * kbps / Rate;
        }

        /// <summary>
        ///     Silent MPEG-1 Layer III, 44100 Hz stereo (128, 192 or 320 kbps): each frame is a header
        ///     and zeros (empty side info and main data decode as silence), padded to the exact bitrate.
        /// </summary>
        public static byte[] Mp3(int seconds, int kbps)
        {
            // Bitrate index of MPEG-1 Layer III.
            int index = kbps == 128 ? 9 : kbps == 192 ? 11 : kbps == 320 ? 14 : throw new ArgumentException("kbps");
            long frames = ((long)seconds * Rate + 1151) / 1152;
            byte[] data = new byte[Mp3Length(seconds, kbps)];
            long plain = 144000L * kbps / Rate;
            long pos = 0;
            for (long n = 0; n < frames; n++)
            {
                long next = (n + 1) * 144000L * kbps / Rate;
                data[pos] = 0xFF;
                data[pos + 1] = 0xFB;
                data[pos + 2] = (byte)((index << 4) | (next - pos > plain ? 2 : 0));
                data[pos + 3] = 0x04;
                pos = next;
            }
            return data;
        }

        /// <summary>
        ///     Silent FLAC, 44100 Hz stereo 16-bit: STREAMINFO (with the samples' MD5), then frames of
        ///     4410 samples with CONSTANT 0 subframes and correct CRC-8 and CRC-16.
        /// </summary>
        public static byte[] Flac(int seconds)
        {
            int frames = seconds * (Rate / FlacBlock);
            long total = (long)frames * FlacBlock;
            MemoryStream body = new MemoryStream();
            int minFrame = int.MaxValue;
            int maxFrame = 0;
            for (int n = 0; n < frames; n++)
            {
                // Sync + fixed blocking, block size in 16 bits at the end (0111), 44.1 kHz (1001),
                // left/right (0001), 16 bits per sample (100).
                List<byte> f = new List<byte> { 0xFF, 0xF8, 0x79, 0x18 };
                if (n < 0x80)
                {
                    f.Add((byte)n);
                }
                else
                {
                    f.Add((byte)(0xC0 | (n >> 6)));
                    f.Add((byte)(0x80 | (n & 0x3F)));
                }
                f.Add((FlacBlock - 1) >> 8);
                f.Add((FlacBlock - 1) & 0xFF);
                f.Add((byte)Crc(f, 8, 0x07));
                // Two subframes: header byte 0 (CONSTANT, no wasted bits) and the 16-bit value 0.
                f.AddRange(new byte[6]);
                int crc16 = Crc(f, 16, 0x8005);
                f.Add((byte)(crc16 >> 8));
                f.Add((byte)crc16);
                body.Write(f.ToArray(), 0, f.Count);
                minFrame = Math.Min(minFrame, f.Count);
                maxFrame = Math.Max(maxFrame, f.Count);
            }
            MemoryStream o = new MemoryStream();
            o.Write(Encoding.ASCII.GetBytes("fLaC"), 0, 4);
            // Last metadata block, type 0 (STREAMINFO), 34 bytes long.
            BigEndian(o, 0x80000022, 4);
            BigEndian(o, FlacBlock, 2);
            BigEndian(o, FlacBlock, 2);
            BigEndian(o, (ulong)minFrame, 3);
            BigEndian(o, (ulong)maxFrame, 3);
            BigEndian(o, ((ulong)Rate << 44) | (1UL << 41) | (15UL << 36) | (ulong)total, 8);
            using (MD5 md5 = MD5.Create())
            {
                o.Write(md5.ComputeHash(new byte[total * 4]), 0, 16);
            }
            body.WriteTo(o);
            return o.ToArray();
        }

        /// <summary>
        ///     A 240×240 JPEG cover: the colour (hex "rrggbb") with a darker disc in the middle.
        /// </summary>
        public static byte[] Jpeg(string hex)
        {
            Color colour = Color.FromArgb(unchecked((int)0xFF000000) | Convert.ToInt32(hex, 16));
            lock (DrawingLock)
            {
                using (Bitmap bmp = new Bitmap(240, 240))
                using (Graphics g = Graphics.FromImage(bmp))
                using (SolidBrush disc = new SolidBrush(Color.FromArgb(90, 0, 0, 0)))
                using (SolidBrush hole = new SolidBrush(colour))
                using (MemoryStream ms = new MemoryStream())
                {
                    g.Clear(colour);
                    g.FillEllipse(disc, 40, 40, 160, 160);
                    g.FillEllipse(hole, 105, 105, 30, 30);
                    bmp.Save(ms, ImageFormat.Jpeg);
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        ///     LRC lyrics (UTF-8, no BOM): ti/ar/al tags, then the lines spread over the song's length.
        /// </summary>
        public static byte[] Lrc(string title, string artist, string album, IList<string> lines, int seconds)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[ti:").Append(title).Append("]\n[ar:").Append(artist).Append("]\n");
            if (!string.IsNullOrEmpty(album))
            {
                sb.Append("[al:").Append(album).Append("]\n");
            }
            for (int i = 0; i < lines.Count; i++)
            {
                int cs = i * seconds * 100 / lines.Count;
                sb.AppendFormat(CultureInfo.InvariantCulture, "[{0:00}:{1:00}.{2:00}]{3}\n",
                    cs / 6000, cs / 100 % 60, cs % 100, lines[i]);
            }
            return new UTF8Encoding(false).GetBytes(sb.ToString());
        }

        /// <summary>
        ///     A small UTF-8 HTML page (video pages, share pages, the download page).
        /// </summary>
        public static byte[] Page(string title, string text)
        {
            return new UTF8Encoding(false).GetBytes(string.Format(
                "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>{0}</title></head>\n" +
                "<body><h1>{0}</h1><p>{1}</p></body></html>\n",
                WebUtility.HtmlEncode(title), WebUtility.HtmlEncode(text)));
        }

        /// <summary>
        ///     MSB-first CRC from 0, as FLAC uses (CRC-8 poly 0x07, CRC-16 poly 0x8005).
        /// </summary>
        private static int Crc(List<byte> data, int bits, int poly)
        {
            int top = 1 << (bits - 1);
            int mask = (1 << bits) - 1;
            int crc = 0;
            foreach (byte b in data)
            {
                crc ^= b << (bits - 8);
                for (int i = 0; i < 8; i++)
                {
                    crc = ((crc & top) != 0 ? (crc << 1) ^ poly : crc << 1) & mask;
                }
            }
            return crc;
        }

        /// <summary>
        ///     Writes the low <paramref name="count"/> bytes, most significant first.
        /// </summary>
        private static void BigEndian(Stream s, ulong value, int count)
        {
            for (int i = count - 1; i >= 0; i--)
            {
                s.WriteByte((byte)(value >> (8 * i)));
            }
        }
    }
}
