/*
 * Declares P/Invoke entry points into wfapi.dll to open, read, write, purge, query and close a
 * virtual channel; the handle that WFVirtualChannelOpen returns is the first argument to every
 * other call. SetLastError = true on each lets callers read the native error with
 * Marshal.GetLastWin32Error right after the call.
 */
using System;
using System.Runtime.InteropServices;

namespace Obrotro.Cps.Wfapi
{
    internal static class UnsafeNativeMethods
    {
        #region Virtual channel support
        /// <summary>
        /// The channel name is passed as a raw pointer, so the caller must place it in unmanaged
        /// memory and free it afterward.
        /// </summary>
        [DllImport("wfapi.dll",
            EntryPoint = "WFVirtualChannelOpen", SetLastError = true)]
        internal static extern IntPtr WFVirtualChannelOpen(
            IntPtr serverHandle,
            int sessionId,
            IntPtr virtualChannelName);

        [DllImport("wfapi.dll",
            EntryPoint = "WFVirtualChannelClose", SetLastError = true)]
        internal static extern int WFVirtualChannelClose(
            IntPtr channelHandle);

        /// <summary>
        /// Count parameters such as bytesRead are raw pointers to memory the caller allocates, not
        /// ref ints.
        /// </summary>
        [DllImport("wfapi.dll",
            EntryPoint = "WFVirtualChannelRead", SetLastError = true)]
        internal static extern int WFVirtualChannelRead(
            IntPtr channelHandle,
            int timeout,
            IntPtr buffer,
            int bufferSize,
            IntPtr bytesRead);

        [DllImport("wfapi.dll",
            EntryPoint = "WFVirtualChannelWrite", SetLastError = true)]
        internal static extern int WFVirtualChannelWrite(
            IntPtr channelHandle,
            IntPtr buffer,
            int bufferSize,
            IntPtr bytesWritten);

        [DllImport("wfapi.dll",
            EntryPoint = "WFVirtualChannelPurgeInput", SetLastError = true)]
        internal static extern int WFVirtualChannelPurgeInput(
            IntPtr channelHandle);

        [DllImport("wfapi.dll",
            EntryPoint = "WFVirtualChannelPurgeOutput", SetLastError = true)]
        internal static extern int WFVirtualChannelPurgeOutput(
            IntPtr channelHandle);

        [DllImport("wfapi.dll",
            EntryPoint = "WFVirtualChannelQuery", SetLastError = true)]
        internal static extern int WFVirtualChannelQuery(
            IntPtr channelHandle,
            int queryType,
            IntPtr buffer,
            IntPtr bytesRead);
        #endregion
    }
}
