// Stand-in for BASS audio (Un4seen.Bass): the BASS functions, with a real-time clock in place of a sound device.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace Un4seen.Bass
{
    /// <summary>
    /// Streams are fetched and measured for real but make no sound: a playing channel is a clock
    /// that runs while output is started. Lengths and positions are bytes of 16-bit stereo.
    /// </summary>
    public static class Bass
    {
        private static readonly object Sync = new object();
        private static readonly Dictionary<int, Channel> Channels = new Dictionary<int, Channel>();
        private static int _lastHandle;
        private static int _freq;
        private static bool _paused;
        private static double _clockBase;
        private static long _resumedAt = Stopwatch.GetTimestamp();
        [ThreadStatic]
        private static BASSError _error;

        /// <summary>
        /// With no device to open, this only records the output rate.
        /// </summary>
        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win)
        {
            _freq = freq;
            return Ok(true);
        }

        public static bool BASS_GetInfo(BASS_INFO info)
        {
            info.freq = _freq;
            return Ok(true);
        }

        /// <summary>
        /// Fetches the URL with a WebClient (default proxy), skips offset bytes and reads the MP3
        /// or FLAC headers into a new stopped stream. Returns 0 with FILEOPEN or TIMEOUT if the
        /// fetch fails, FILEFORM for another format.
        /// </summary>
        public static int BASS_StreamCreateURL(string url, int offset, BASSFlag flags, DOWNLOADPROC proc, IntPtr user)
        {
            byte[] data;
            try
            {
                using (var client = new WebClient())
                {
                    data = client.DownloadData(url);
                }
            }
            catch (Exception ex) when (ex is WebException || ex is IOException || ex is NotSupportedException || ex is ArgumentException)
            {
                var web = ex as WebException;
                return Fail(web != null && web.Status == WebExceptionStatus.Timeout ? BASSError.BASS_ERROR_TIMEOUT : BASSError.BASS_ERROR_FILEOPEN, 0);
            }
            int start = Math.Max(0, Math.Min(offset, data.Length));
            int rate;
            long samples;
            if (!AudioProbe.Measure(data, start, out rate, out samples))
            {
                return Fail(BASSError.BASS_ERROR_FILEFORM, 0);
            }
            lock (Sync)
            {
                do
                {
                    _lastHandle = _lastHandle == int.MaxValue ? 1 : _lastHandle + 1;
                }
                while (Channels.ContainsKey(_lastHandle));
                Channels[_lastHandle] = new Channel { Rate = rate, Samples = samples, Length = (double)samples / rate };
                return Ok(_lastHandle);
            }
        }

        public static bool BASS_StreamFree(int handle)
        {
            return With(handle, false, c => Channels.Remove(handle));
        }

        /// <summary>
        /// Starts the clock from 0 if restart is set or the channel has ended, else from where it is.
        /// </summary>
        public static bool BASS_ChannelPlay(int handle, bool restart)
        {
            return With(handle, false, c => c.Playing = c.Anchor(restart || c.Position() >= c.Length ? 0 : c.Position()));
        }

        /// <summary>
        /// Stopped when not started, at its end, or for an unknown handle such as 0.
        /// </summary>
        public static BASSActive BASS_ChannelIsActive(int handle)
        {
            return With(handle, BASSActive.BASS_ACTIVE_STOPPED, c => !c.Playing ? BASSActive.BASS_ACTIVE_STOPPED
                : _paused ? BASSActive.BASS_ACTIVE_PAUSED : BASSActive.BASS_ACTIVE_PLAYING);
        }

        /// <summary>
        /// Pauses all output, so every position holds.
        /// </summary>
        public static bool BASS_Pause()
        {
            return SetPaused(true);
        }

        public static bool BASS_Start()
        {
            return SetPaused(false);
        }

        public static long BASS_ChannelGetLength(int handle)
        {
            return With(handle, 0L, c => c.Samples * 4);
        }

        public static long BASS_ChannelGetPosition(int handle)
        {
            return With(handle, 0L, c => Math.Min(c.Samples, (long)(c.Position() * c.Rate)) * 4);
        }

        /// <summary>
        /// Moves to the given seconds, clamped to 0..length; a playing channel goes on from there.
        /// </summary>
        public static bool BASS_ChannelSetPosition(int handle, double seconds)
        {
            return With(handle, false, c => !double.IsNaN(seconds) && c.Anchor(Math.Max(0, Math.Min(seconds, c.Length))));
        }

        public static double BASS_ChannelBytes2Seconds(int handle, long pos)
        {
            return With(handle, 0.0, c => pos / (c.Rate * 4.0));
        }

        /// <summary>
        /// Sets the channel's volume, which must lie in 0..1.
        /// </summary>
        public static bool BASS_ChannelSetAttribute(int handle, BASSAttribute attrib, float value)
        {
            return With(handle, false, c =>
            {
                bool valid = attrib == BASSAttribute.BASS_ATTRIB_VOL && value >= 0f && value <= 1f;
                c.Volume = valid ? value : c.Volume;
                return valid;
            });
        }

        /// <summary>
        /// Why the last call on this thread failed, or BASS_OK.
        /// </summary>
        public static BASSError BASS_ErrorGetCode()
        {
            return _error;
        }

        private static T Ok<T>(T result)
        {
            return Fail(BASSError.BASS_OK, result);
        }

        private static T Fail<T>(BASSError error, T result)
        {
            _error = error;
            return result;
        }

        private static bool SetPaused(bool paused)
        {
            lock (Sync)
            {
                _clockBase = Clock();
                _resumedAt = Stopwatch.GetTimestamp();
                _paused = paused;
            }
            return Ok(true);
        }

        /// <summary>
        /// The output clock in seconds: real time that holds while output is paused.
        /// </summary>
        private static double Clock()
        {
            return _paused ? _clockBase : _clockBase + (Stopwatch.GetTimestamp() - _resumedAt) / (double)Stopwatch.Frequency;
        }

        /// <summary>
        /// Runs action on a live channel under the lock, after stopping it if it played to its
        /// end. An unknown handle gives unknown and HANDLE; an action giving false, ILLPARAM.
        /// </summary>
        private static T With<T>(int handle, T unknown, Func<Channel, T> action)
        {
            lock (Sync)
            {
                Channel c;
                if (!Channels.TryGetValue(handle, out c))
                {
                    return Fail(BASSError.BASS_ERROR_HANDLE, unknown);
                }
                if (c.Playing && c.Position() >= c.Length)
                {
                    c.Playing = !c.Anchor(c.Length);
                }
                T result = action(c);
                return Equals(result, false) ? Fail(BASSError.BASS_ERROR_ILLPARAM, result) : Ok(result);
            }
        }

        /// <summary>
        /// A stream's rate, length (samples and seconds) and volume. Its position in seconds is
        /// StartPosition, plus the output time since StartClock while it plays.
        /// </summary>
        private sealed class Channel
        {
            public int Rate;
            public long Samples;
            public double Length;
            public bool Playing;
            public float Volume = 1f;
            private double _startPosition;
            private double _startClock;

            public double Position()
            {
                return Playing ? Math.Min(Length, _startPosition + Clock() - _startClock) : _startPosition;
            }

            public bool Anchor(double position)
            {
                _startPosition = position;
                _startClock = Clock();
                return true;
            }
        }
    }
}
