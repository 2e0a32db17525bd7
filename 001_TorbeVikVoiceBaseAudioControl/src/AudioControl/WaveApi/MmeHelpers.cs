/*
 * Reads the capabilities of one wave-input device by its index through the native waveInGetDevCaps
 * call, with MmException.Try turning an error result into an exception.
 */
using NAudio;
using NAudio.Wave;
using System;
using System.Runtime.InteropServices;

namespace AudioControl.WaveApi
{
    public static class MmeHelpers
    {

        public static WaveInCapabilities GetCapabilities(int devNumber)
        {
            WaveInCapabilities capabilities = new WaveInCapabilities();
            int size = Marshal.SizeOf(capabilities);
            MmException.Try(WaveInterop.waveInGetDevCaps((IntPtr)devNumber, out capabilities, size), "waveInGetDevCaps");
            return capabilities;
        }

    }
}
