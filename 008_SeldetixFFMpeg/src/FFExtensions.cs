/*
 * Turns FFmpeg integer return codes into FFmpegException throws, carrying the library's text for
 * that code.
 */
using System;
using System.Runtime.InteropServices;
using FFmpeg.AutoGen;

namespace Seldetix.FFMpeg
{
    public static class FFExtensions
    {
        public static void OrThrow(this int errorCode, bool negativeOnly = false)
        {
            // By default any nonzero code throws; with negativeOnly, positive codes such as counts
            // pass and only negatives throw.
            if (!negativeOnly ? errorCode != 0 : errorCode < 0)
                throw new FFmpegException(GetErrorMessage(errorCode));
        }
        
        unsafe private static string GetErrorMessage(int error)
        {
            var bufferSize = 1024;
            var buffer = stackalloc byte[bufferSize];
            ffmpeg.av_strerror(error, buffer, (ulong)bufferSize);
            // Reads the text that av_strerror wrote into the stack buffer, up to its terminator.
            var message = Marshal.PtrToStringAnsi((IntPtr)buffer);
            return message;
        }

    }
}
