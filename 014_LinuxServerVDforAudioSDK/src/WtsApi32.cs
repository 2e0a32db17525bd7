using System;
using System.Runtime.InteropServices;

namespace LinuxServerVD_for_AudioSDK
{
    /// <summary>
    /// The RDP virtual channel functions of wtsapi32.dll, as transmit_codes and OALXSVD_WND_Load call
    /// them. A zero handle or a false return marks failure.
    /// </summary>
    internal static class WtsApi32
    {
        [DllImport("wtsapi32.dll", SetLastError = true)]
        public static extern IntPtr WTSVirtualChannelOpen(IntPtr hServer, int SessionId, string pVirtualName);

        [DllImport("wtsapi32.dll", SetLastError = true)]
        public static extern bool WTSVirtualChannelRead(IntPtr hChannelHandle, int TimeOut, [Out] byte[] Buffer, int BufferSize, ref int pBytesRead);

        [DllImport("wtsapi32.dll", SetLastError = true)]
        public static extern bool WTSVirtualChannelWrite(IntPtr hChannelHandle, byte[] Buffer, int Length, ref int pBytesWritten);
    }
}
