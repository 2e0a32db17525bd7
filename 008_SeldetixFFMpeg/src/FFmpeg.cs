using System;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using FFmpeg.AutoGen;

namespace Seldetix.FFMpeg
{
    public static class FFmpeg
    {        

        public enum FFLogLevel
        {
            AV_LOG_QUIET = -8,
            AV_LOG_PANIC = 0,
            AV_LOG_FATAL = 8,
            AV_LOG_ERROR = 16,
            AV_LOG_WARNING = 24,
            AV_LOG_INFO = 32,
            AV_LOG_VERBOSE = 40,
            AV_LOG_DEBUG = 48,
            AV_LOG_TRACE = 56,
        }

        /// <summary>
        /// Sets the log level for all ffmpeg operations
        /// </summary>
        public static FFLogLevel LogLevel
        {
            get
            {
                // A level with no named member still comes back as its raw value.
                return (FFLogLevel)ffmpeg.av_log_get_level();
            }

            set
            {
                ffmpeg.av_log_set_level((int)value);
            }
        }

        /// <summary>
        /// Held in a static field so the delegate stays reachable while native code keeps its
        /// function pointer; a collected delegate would crash on the next log call.
        /// </summary>
        private static av_log_set_callback_callback logCallback;

        /// <summary>
        /// Callback gets invoked for each FFmpeg log event.
        /// First string parameter holds log text, second - log level.
        /// Note, that <see cref="FFmpeg.OverrideFFMpegLogging"/>() must be invoked to receive log events.
        /// </summary>
        public static event Action<string, FFLogLevel> LogCallback;

        /// <summary>
        /// Overrides builtin log event processing in FFmpeg framework
        /// so it can be handled by your custom code via <see cref="FFmpeg.LogCallback"/> event.
        /// </summary>
        unsafe public static void OverrideFFMpegLogging()
        {
            // LogCallback is read on every event, so handlers added after this call still receive
            // lines.
            logCallback = delegate (void* p0, int level, string format, byte* vl)
             {
                 // Current log level must be higher or equal 
                 // to the log level of the event to print a row.
                 if (level > ffmpeg.av_log_get_level())
                     return;

                 // Formatted lines longer than 1024 bytes, terminator included, are cut to fit.
                 const int numChars = 1024;
                 var charPtr = stackalloc byte[numChars];
                 var printPrefix = 1;
                 ffmpeg.av_log_format_line(p0, level, format, vl, charPtr, numChars, &printPrefix);
                 var line = Marshal.PtrToStringAnsi((IntPtr)charPtr);
                 LogCallback?.Invoke(line, (FFLogLevel)level);
             };

            ffmpeg.av_log_set_callback(logCallback);
        }

        /// <summary>
        /// Initializes FFMpeg framework.
        /// </summary>
        public static void InitFFMpeg()
        {
            // Must run before the first ffmpeg call, because the native libraries are located when
            // that call first loads them.
            RegisterFFmpegBinaries();
            // Setup FFMpeg lib
            ffmpeg.av_register_all();
            ffmpeg.avcodec_register_all();
            ffmpeg.avformat_network_init();
        }

        #region Load binaries

        internal static void RegisterFFmpegBinaries()
        {
        }

        #region Register helper methods
        [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        private static extern bool SetDllDirectory(string lpPathName);

        const string LD_LIBRARY_PATH = "LD_LIBRARY_PATH";

        private static void RegisterLibrariesSearchPath(string path)
        {
            var platformID = Environment.OSVersion.Platform;
            switch (platformID)
            {
                case PlatformID.Win32S:
                case PlatformID.Win32Windows:
                case PlatformID.Win32NT:
                    SetDllDirectory(path); break;
                case PlatformID.Unix:
                case PlatformID.MacOSX:
                    string currentValue = Environment.GetEnvironmentVariable(LD_LIBRARY_PATH);
                    // An unset or empty variable gets the path alone; otherwise it is appended
                    // only when missing, so repeated calls add no duplicate entry.
                    if (string.IsNullOrWhiteSpace(currentValue))
                        Environment.SetEnvironmentVariable(LD_LIBRARY_PATH, path);
                    else if(!currentValue.Contains(path))
                        Environment.SetEnvironmentVariable(LD_LIBRARY_PATH, currentValue + Path.PathSeparator + path);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #endregion
    }
}
