// Stand-in for BASS audio (Un4seen.Bass): enums, info, delegate, registration, timer and time format.
using System;
using System.Windows.Forms;

namespace Un4seen.Bass
{
    [Flags]
    public enum BASSInit
    {
        BASS_DEVICE_DEFAULT = 0
    }

    [Flags]
    public enum BASSFlag
    {
        BASS_DEFAULT = 0
    }

    /// <summary>
    /// A channel's state; paused means playing while all output is paused.
    /// </summary>
    public enum BASSActive
    {
        BASS_ACTIVE_STOPPED,
        BASS_ACTIVE_PLAYING,
        BASS_ACTIVE_PAUSED
    }

    public enum BASSAttribute
    {
        /// <summary>
        /// Volume, 0 (silent) to 1 (full).
        /// </summary>
        BASS_ATTRIB_VOL
    }

    /// <summary>
    /// Why the last call failed: fetch failed or timed out, unknown format, unknown handle,
    /// bad argument.
    /// </summary>
    public enum BASSError
    {
        BASS_OK,
        BASS_ERROR_FILEOPEN,
        BASS_ERROR_TIMEOUT,
        BASS_ERROR_FILEFORM,
        BASS_ERROR_HANDLE,
        BASS_ERROR_ILLPARAM
    }

    /// <summary>
    /// Output information; only the rate given to BASS_Init is modelled.
    /// </summary>
    public class BASS_INFO
    {
        public int freq;
    }

    /// <summary>
    /// The download callback BASS_StreamCreateURL takes; the player passes none.
    /// </summary>
    public delegate void DOWNLOADPROC(IntPtr buffer, int length, IntPtr user);

    public static class BassNet
    {
        /// <summary>
        /// Takes the e-mail and key and registers nothing: no key is checked or stored.
        /// </summary>
        public static void Registration(string eMail, string registrationKey)
        {
        }
    }

    /// <summary>
    /// A repeating timer over <see cref="System.Windows.Forms.Timer"/>: create it on the UI
    /// thread and Tick is raised there.
    /// </summary>
    public class BASSTimer
    {
        private readonly Timer _timer;

        public event EventHandler Tick;

        public BASSTimer(int interval)
        {
            _timer = new Timer { Interval = interval };
            _timer.Tick += (sender, e) => Tick?.Invoke(this, e);
        }

        public void Start()
        {
            _timer.Start();
        }
    }

    public static class Utils
    {
        /// <summary>
        /// Formats whole seconds: "MMSS" gives "mm:ss" (75.4 gives "01:15"), minutes not wrapped.
        /// </summary>
        public static string FixTimespan(double seconds, string format)
        {
            if (format != "MMSS")
            {
                throw new ArgumentException("Only MMSS is supported.", "format");
            }
            long whole = seconds > 0 ? (long)Math.Min(seconds, 1e12) : 0;
            return string.Format("{0:00}:{1:00}", whole / 60, whole % 60);
        }
    }
}
